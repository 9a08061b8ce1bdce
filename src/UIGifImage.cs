/*
 * Plays a frame animation on the attached Image. SetSprite loads spriteCount sprites named
 * spriteName plus 0, 1, … from the atlas manager and restarts playback; Update shows the next
 * frame once its time arrives.
 */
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

    public Image image { get { if (baseImage == null) baseImage = GetComponent<Image>(); return baseImage; } }

    public void SetSprite(string atlasName, string spriteName, int spriteCount)
    {
        sprites = new List<Sprite>();
        for (int i = 0; i < spriteCount; i++)
            sprites.Add(calnobex.CGAtlasManager.Get(atlasName, spriteName + i));
        // Starting at -1 means the first Update shows frame 0 at once, since nextUpdateTime is
        // now.
        currentIndex = -1;
        nextUpdateTime = Time.time;
    }


    void Update()
    {
        if (sprites == null || sprites.Count == 0 || Time.time < nextUpdateTime)
            return;
        currentIndex = (currentIndex + 1) % sprites.Count;
        image.sprite = sprites[currentIndex];
        // Example: 3 sprites, updateInterval 0.1, roundInterval 1: frames 0 and 1 each show for
        // 0.1 s, and frame 2 shows for 1.1 s before wrapping to 0.
        nextUpdateTime = Time.time + updateInterval + (currentIndex == sprites.Count - 1 ? roundInterval : 0);
    }
}
