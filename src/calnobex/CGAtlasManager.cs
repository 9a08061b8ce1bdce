/*
 * Indexes the sprites of a loaded ScriptableObject asset by atlas name and sprite name, for static
 * lookup. Initialize requests the asset. Its callback then fills the shared table from the paired
 * atlasNames and sprites lists and sets initialized. Get finds nothing before that.
 */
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
        private static Dictionary<string, Dictionary<string, Sprite>> spriteTable = new Dictionary<string, Dictionary<string, Sprite>>();

        public Sprite this[string spriteName]
        {
            get
            {
                // Searches sprites linearly and ignores the atlas; null when no name matches.
                return sprites.Find(s => s.name == spriteName);
            }
        }

        public void Add(string atlasName, Sprite sprite)
        {
            Dictionary<string, Sprite> atlas;
            if (!spriteTable.TryGetValue(atlasName, out atlas))
                spriteTable[atlasName] = atlas = new Dictionary<string, Sprite>();
            // A repeated sprite name within one atlas overwrites the earlier entry.
            atlas[sprite.name] = sprite;
        }

        public static void Initialize()
        {
            CGResourceManager.Load("CGAtlasManager", "", LoadAtlasCallback);
        }

        private static void LoadAtlasCallback(string assetName, object asset, params object[] parameters)
        {
            instance = (CGAtlasManager)asset;
            // Index i pairs atlasNames[i] with sprites[i], so atlasNames needs at least as many
            // entries as sprites.
            for (int i = 0; i < instance.sprites.Count; i++)
                instance.Add(instance.atlasNames[i], instance.sprites[i]);
            initialized = true;
        }

        public static Sprite Get(string atlasName, string spriteName)
        {
            Dictionary<string, Sprite> atlas;
            Sprite sprite;
            return spriteTable.TryGetValue(atlasName, out atlas) && atlas.TryGetValue(spriteName, out sprite) ? sprite : null;
        }
    }
}
