/*
 * Describes a link in text: an id, an index and end index that start at -1, a start index of 0,
 * link and display strings that start empty, and a list of Rects that starts empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class UrlInfo {
    public int id;
    public int index = -1;
    public int startIndex = 0;
    public int endIndex = -1;
    public string urlText = "";
    public string showText = "";
    public List<Rect> rects = new List<Rect>();
}
