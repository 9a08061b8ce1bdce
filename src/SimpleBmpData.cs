/*
 * Gathers a BMP image's parts: its name, file and info headers, width and height, per-channel bit
 * masks, bits per pixel, color palette and raw pixel bytes.
 */
using System.Collections.Generic;
using UnityEngine;
using B83.Image.BMP;


public class SimpleBmpData
{
    public string name;
    public BMPFileHeader header;
    public BitmapInfoHeader info;
    public int width;
    public int height;
    /// <summary>
    /// As in the BMP bitfield formats, each mask selects one channel's bits within a pixel value.
    /// </summary>
    public uint rMask;
    public uint gMask;
    public uint bMask;
    public uint aMask;
    public ushort bitsPerPixel;
    public List<Color32> palette;
    public byte[] picData;
}
