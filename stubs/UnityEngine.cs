// Stand-in for the Unity engine: plain classes, and an asset bundle read from a zip archive of named assets.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Texture2D : Object
    {
        public byte[] bytes;
    }

    public class Sprite : Object
    {
    }

    public class AssetBundle : Object
    {
        private HashSet<string> assetNames;

        public static AssetBundle LoadFromStream(Stream stream)
        {
            using ZipArchive archive = new(stream);
            return new AssetBundle { assetNames = archive.Entries.Select(x => Path.GetFileNameWithoutExtension(x.Name)).ToHashSet() };
        }

        public T LoadAsset<T>(string name) where T : Object, new()
        {
            // This stub gives a blank object with the asked name, or null; Unity's bundle loads
            // the stored asset's content.
            return assetNames.Contains(name) ? new T { name = name } : null;
        }
    }
}
