/*
 * Turns an Elroria, a color table and a list of action ids into one packed texture atlas using the
 * sspack ImagePacker. Requests wait in a queue held by a single shared component. Each finished
 * atlas goes back through AtlasCallback as a size, a format, the raw bytes and rectangles keyed by
 * id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sspack;
using UnityEngine.UI;

public class ElroriaAtlasMaker : MonoBehaviour
{
    public delegate void AtlasCallback(int width, int height, TextureFormat format, byte[] rawData, Dictionary<int, AtlasRect> atlasRects);

    private class AtlasRequest
    {
        private static readonly bool requirePOT;
        private static readonly bool requireSquare;
        private static readonly TextureFormat format;

        /// <summary>
        /// Only the request itself can set done, so outside code can only read it.
        /// </summary>
        public bool done { get; private set; }

        private Elroria elroria;
        private TSColor[] colorTable;
        private int[] actions;
        private AtlasCallback callback;
        private ImagePacker.AtlasInfo outputAtlas;
        private Dictionary<int, AtlasRect> atlasRects;

        private bool CheckShowAction(int actionId)
        {
			return false;
        }
        private void GenerateRawData()
        {
            
        }

        public void GenerateAtlas()
        {
            
        }
    }

    private static ElroriaAtlasMaker m_Instance;
    public static ElroriaAtlasMaker instance
    {
        get
        {
            return null;
        }
    }

    private Queue<AtlasRequest> atlasRequests;

    void Update()
    {
        
    }
    
    /// <summary>
    /// Because actions is params, a call that passes no actions gets an empty array, not null.
    /// </summary>
    public static void GenerateAtlas(Elroria elroria, TSColor[] colorTable, AtlasCallback callback, params int[] actions)
    {
    }
}
