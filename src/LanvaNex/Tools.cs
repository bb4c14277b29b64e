/*
 * Resolves this mod's assembly once and loads .png resources from it as textures or sprites
 * through the InscryptionAPI TextureHelper.
 */
using System.Reflection;
using InscryptionAPI.Helpers;
using UnityEngine;

namespace LanvaNex
{
    internal class Tools
    {
        private static Assembly _assembly;

        /// <summary>
        /// Caches the assembly on first read, and later reads return the stored value.
        /// </summary>
        public static Assembly CurrentAssembly
        {
            get
            {
                return _assembly ?? (_assembly = Assembly.GetExecutingAssembly());
            }
        }

        public static Texture2D LoadTexture(string name)
        {
            // Appends ".png" only when it is missing, so "card" becomes "card.png" and "card.png"
            // stays as it is.
            return TextureHelper.GetImageAsTexture(name + (name.EndsWith(".png") ? "" : ".png"), CurrentAssembly);
        }

        public static Sprite LoadSprite(string name)
        {
            string resourceName = name + (name.EndsWith(".png") ? "" : ".png");
            return TextureHelper.ConvertTexture(TextureHelper.GetImageAsTexture(resourceName, CurrentAssembly));
        }
    }
}
