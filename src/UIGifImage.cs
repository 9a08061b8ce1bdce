using Facebook.Unity;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class UIGifImage : MonoBehaviour
{
    private UnityEngine.UI.Image baseImage;
    public float updateInterval;
    public float roundInterval;
    public List<Sprite> sprites;
    private int currentIndex;
    private float nextUpdateTime;

    public Image image { get { return null; } }

    public void SetSprite(string atlasName, string spriteName, int spriteCount)
    {
    }


    void Update()
    {
    }
}
