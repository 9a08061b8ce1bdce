using System.Collections.Generic;
using UnityEngine;

namespace calnobex
{
    public class CGAtlasManager : ScriptableObject
    {
        public static bool initialized;

        public List<string> atlasNames = new List<string>();
        public List<Sprite> sprites = new List<Sprite>();

        private static CGAtlasManager instance;
        /// <summary>
        /// This table is static, so every instance shares it; the outer key is the atlas name and
        /// the inner key is the sprite name.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Sprite>> spriteTable = new Dictionary<string, Dictionary<string, Sprite>>();

        public Sprite this[string spriteName]
        {
            get
            {
                return null;
            }
        }

        public void Add(string atlasName, Sprite sprite)
        {
        }

        public static void Initialize()
        {
        }

        private static void LoadAtlasCallback(string assetName, object asset, params object[] parameters)
        {
        }

        public static Sprite Get(string atlasName, string spriteName)
        {
            return null;
        }
    }
}
