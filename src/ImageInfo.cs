/*
 * Records one image entry: an id and size, a start and end index range, the atlas and sprite
 * names, width, height, count and vertical offset, and two corner vertices that start at zero.
 */
using UnityEngine;

public class ImageInfo {
    public int id;
    public int size;
    public int startIndex;
    public int endIndex;
    public int vertexIndex = 0;
    public string atlasName;
    public string spriteName;
    public float width;
    public float height;
    public int count;
    public float offSetY;
    public Vector3 leftTopVertex = Vector3.zero;
    public Vector3 rightBottomVertex = Vector3.zero;
}
