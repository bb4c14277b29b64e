// Stand-in for the InscryptionAPI mod's texture helper: images embedded in an assembly.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace InscryptionAPI.Helpers
{
    public static class TextureHelper
    {
        public static Texture2D GetImageAsTexture(string name, Assembly target)
        {
            using Stream stream = target.GetManifestResourceStream(target.GetManifestResourceNames().First(x => x.EndsWith(name)));
            using MemoryStream bytes = new();
            stream.CopyTo(bytes);
            return new Texture2D { name = Path.GetFileNameWithoutExtension(name), bytes = bytes.ToArray() };
        }

        public static Sprite ConvertTexture(Texture2D texture)
        {
            // Only the name carries over here; InscryptionAPI builds the sprite from the texture
            // itself.
            return new Sprite { name = texture.name };
        }
    }
}
