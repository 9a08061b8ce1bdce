using System;
using System.Collections.Generic;
using System.IO;
using calnobex;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// J10 image animation, J11 mesh effects, J12 rich text; then their rules.
public class ImageTests : LuaTest
{
    /// <summary>
    /// Makes a 4x4 sprite with a centred pivot and the given name, because the atlas and UIGifImage
    /// are checked by sprite name.
    /// </summary>
    static Sprite NamedSprite(string name)
    {
        Sprite s = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
        s.name = name;
        return s;
    }

    [Fact]
    public void RawImageShiftsUVFromLuaAndEndsWithOneCallback()
    {
        UIRawImage img = new GameObject("uv").AddComponent<UIRawImage>();
        lua["img"] = img;
        // ShiftUV(0, 4, 0.1, 1) moves the visible window over four cells, one every 0.1 s; the Lua
        // callback only counts how many loop ends are reported.
        lua.DoString("ends = 0 img:SetLoopEndCallBack(function() ends = ends + 1 end) img:ShiftUV(0, 4, 0.1, 1)");
        List<float> xs = new List<float> { img.uvRect.x };
        for (int i = 0; i < 120; i++)
        {
            Frames.Step();
            if (img.uvRect.x != xs[xs.Count - 1]) xs.Add(img.uvRect.x);
        }
        // x advances by 1/4 per cell and wraps to 0. With loopTimes 1 the recorded run is two
        // passes of the four cells, after which shifting stops.
        Assert.Equal(new[] { 0f, .25f, .5f, .75f, 0f, .25f, .5f, .75f }, xs);
        // The width is one cell of the four, 1/4.
        Assert.Equal(.25f, img.uvRect.width);
        Assert.Equal(1.0, Convert.ToDouble(lua["ends"]));
        Assert.False(img.shiftUV);

        // loopTimes -1 goes round forever; ClearUV shows the whole texture.
        img.ShiftUV(0, 4, 0.1f, -1);
        // With loopTimes -1, two seconds span many passes, yet shifting stays on and ends stays at
        // 1, so no further loop end is reported.
        Frames.RunFor(2f);
        Assert.True(img.shiftUV);
        Assert.Equal(1.0, Convert.ToDouble(lua["ends"]));
        img.StopShiftUV();
        img.ClearUV();
        // After StopShiftUV, ClearUV resets the rect to start at (0,0) with size 1.
        Assert.Equal(new Rect(0, 0, 1, 1), img.uvRect);
    }

    [Fact]
    public void RawImageExPlaysTexturesByNameAndStopsAfterItsLoops()
    {
        string dir = Path.Combine(Path.GetTempPath(), "h6res" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Images"));
        // The three images differ only in file name, so texture.name is what tells the frames
        // apart.
        byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 2, 0, 0, 0, 2, 8, 6, 0, 0, 0 };
        for (int i = 0; i < 3; i++) File.WriteAllBytes(Path.Combine(dir, "Images", "fire" + i + ".png"), png);
        // UNITY_RESOURCES_PATH points at the temp folder for this test only; the finally block
        // clears it and removes the folder even if an assertion fails.
        Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", dir);
        try
        {
            UIRawImageEx img = new GameObject("ex").AddComponent<UIRawImageEx>();
            lua["img"] = img;
            // ContinuedPlay('fire', 0, 3, 0.1, 0) shows fire0 to fire2 at 0.1 s each; with a last
            // argument of 0 this is a single pass ending in one callback.
            lua.DoString("ends = 0 img:SetLoopEndCallBack(function() ends = ends + 1 end) img:ContinuedPlay('fire', 0, 3, 0.1, 0)");
            List<string> names = new List<string> { img.texture.name };
            for (int i = 0; i < 60; i++)
            {
                Frames.Step();
                if (img.texture.name != names[names.Count - 1]) names.Add(img.texture.name);
            }
            Assert.Equal(new[] { "fire0", "fire1", "fire2" }, names);
            Assert.Equal(1.0, Convert.ToDouble(lua["ends"]));
            Assert.False(img.isContinued);
            lua.DoString("img:ContinuedPlay('fire', 0, 3, 0.1, 1)");
            Frames.RunFor(1f);
            // A last argument of 1 also stops on its own within a second and adds exactly one more
            // callback.
            Assert.Equal(2.0, Convert.ToDouble(lua["ends"]));
            Assert.False(img.isContinued);
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", null);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void GifImageShowsAtlasSpritesAtItsIntervalsWithARoundPause()
    {
        CGAtlasManager atlas = ScriptableObject.CreateInstance<CGAtlasManager>();
        atlas.Add("emoji", NamedSprite("smile0"));
        atlas.Add("emoji", NamedSprite("smile1"));
        // Only two sprites were added, so a third name finds nothing; SetSprite below asks for
        // exactly two.
        Assert.Null(CGAtlasManager.Get("emoji", "smile2"));
        UIGifImage gif = new GameObject("gif").AddComponent<UIGifImage>();
        gif.updateInterval = 0.1f;
        gif.roundInterval = 0.3f;
        // The frames are the prefix plus an index, smile0 and smile1, taken from the emoji atlas.
        gif.SetSprite("emoji", "smile", 2);
        List<string> names = new List<string>();
        List<float> times = new List<float>();
        for (int i = 0; i < 40; i++)
        {
            Frames.Step();
            string n = gif.image.sprite.name;
            if (names.Count == 0 || n != names[names.Count - 1]) { names.Add(n); times.Add(Time.time); }
        }
        Assert.Equal(new[] { "smile0", "smile1", "smile0", "smile1" }, names);
        // Within a round the gap is updateInterval, 0.1 s; the upper bound leaves 0.02 s of slack.
        Assert.InRange(times[1] - times[0], 0.1f, 0.12f);
        // From the last frame back to the first the gap is 0.1 + 0.3 = 0.4 s, which is
        // updateInterval plus the roundInterval pause.
        Assert.InRange(times[2] - times[1], 0.4f, 0.42f);
    }

    [Fact]
    public void OutlinesCopyTheTextMeshAndTheGradientColoursItFromLua()
    {
        Text text = new GameObject("t").AddComponent<Text>();
        text.text = "ab";
        text.Rebuild();
        // The plain text's vertices, expanded through its index list: 12 for "ab".
        List<UIVertex> plain = text.lastIndices.ConvertAll(i => text.lastVertices[i]);
        // Each shadow lies one effectDistance from the text, and the text itself comes last, over them.
        Action<int> outlined = shadows =>
        {
            // For n shadows the layout is n copies of the 12 vertices first, then the 12 plain
            // ones; for example, Outline8 gives 9 * 12 = 108.
            Assert.Equal((shadows + 1) * 12, text.lastVertices.Count);
            Assert.Equal(plain, text.lastVertices.GetRange(shadows * 12, 12));
            for (int i = 0; i < shadows * 12; i++)
                Assert.InRange(Vector3.Distance(text.lastVertices[i].position, plain[i % 12].position), 0.9f, 1.5f);
        };
        text.gameObject.AddComponent<Outline8>();
        text.Rebuild();
        outlined(8);
        // Outline8 is removed first, so only CircleOutline's three copies are counted next.
        UnityEngine.Object.DestroyImmediate(text.GetComponent<Outline8>());
        text.gameObject.AddComponent<CircleOutline>().circleCount = 3;
        text.Rebuild();
        outlined(3);

        Image image = new GameObject("g").AddComponent<Image>();
        lua["fx"] = image.gameObject.AddComponent<UiEffect_GradientColor>();
        // The colours come from Lua tables with r, g, b, a fields; Refresh followed by a step
        // rebuilds the mesh.
        lua.DoString("fx.colorTop = {r=1,g=0,b=0,a=1} fx.colorBottom = {r=0,g=0,b=1,a=1} fx:Refresh()");
        Frames.Step();
        foreach (UIVertex v in image.lastVertices)
            Assert.Equal(v.position.y > 0 ? new Color32(255, 0, 0, 255) : new Color32(0, 0, 255, 255), v.color);
    }

    [Fact]
    public void BestFitShrinksTextOverItsLimit()
    {
        Text text = new GameObject("fit").AddComponent<UITextBestFit>().GetComponent<Text>();
        // Starting at 49 caps the first font size at 48; each longer string must then give a
        // strictly smaller size than the one before.
        int size = 49;
        foreach (string s in new[] { "12345678", "123456789", "123456789012345" })
        {
            text.text = s;
            Frames.Step();
            Assert.InRange(text.fontSize, 1, size - 1);
            size = text.fontSize;
        }
    }

    [Fact]
    public void PolygonPutsItsAttributeVerticesAtTheirRadii()
    {
        UIPolygon poly = new GameObject("p").AddComponent<UIPolygon>();
        lua["poly"] = poly;
        lua.DoString("poly.Sides = 5 poly.VerticesDistances = { 1, 0.5, 1, 0.5, 1 } poly.Thickness = 0");
        float[] d = { 1, .5f, 1, .5f, 1 };
        // Checking a second size shows the radii follow the rect rather than fixed values.
        foreach (float size in new[] { 200f, 100f })
        {
            poly.rectTransform.sizeDelta = new Vector2(size, size);
            Frames.Step();
            for (int i = 0; i < 5; i++)
            {
                // Vertex i sits at angle i * 72° and at radius half the side times its distance;
                // at size 200, i = 1 gives r = 50, near (15.45, 47.55).
                float a = i * 2 * Mathf.PI / 5, r = size / 2 * d[i];
                Assert.Contains(poly.lastVertices, v => Math.Abs(v.position.x - r * Mathf.Cos(a)) < 1e-3 && Math.Abs(v.position.y - r * Mathf.Sin(a)) < 1e-3);
            }
        }
    }

    [Fact]
    public void FocusEffectDrivesItsMaterialRadiiFromLua()
    {
        UIFocusEffect fx = new GameObject("f").AddComponent<UIFocusEffect>();
        fx.focusMaterial = new Material(Shader.Find("UI/Focus"));
        fx.focusMaterial.SetFloat("Vector1_maxRaduis", 10);
        fx.focusMaterial.SetFloat("Vector1_miniRaduis", 8);
        Frames.Step();
        lua["fx"] = fx;
        // Play sets max to the given 30 and min to 28, which keeps the gap of 2 the material held
        // (10 and 8), and moves the effect to the given position.
        lua.DoString("fx:Play({x=3,y=4,z=0}, 30)");
        Assert.Equal(30f, fx.focusMaterial.GetFloat("Vector1_maxRaduis"));
        Assert.Equal(28f, fx.focusMaterial.GetFloat("Vector1_miniRaduis"));
        Assert.Equal(new Vector3(3, 4, 0), fx.transform.position);
        fx.Reset();
        // Reset returns the min radius to 8, the value set before the first step.
        Assert.Equal(8f, fx.focusMaterial.GetFloat("Vector1_miniRaduis"));
    }

    [Fact]
    public void RichTextLinkClickReachesLuaAndQuadGetsAnImage()
    {
        AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
        // The click callback is defined on LuaClient's main state, and clicked is read back from
        // that same state.
        LuaClient.GetMainState().DoString("UIText = { OnPointerClick = function(id) clicked = id end }");
        UIText text = new GameObject("rich").AddComponent<UIText>();
        // storyId "7" matches href storyId=7; with that match the text accepts raycasts below.
        text.storyId = "7";
        text.raycastFilter = true;
        text.text = "go <a href=storyId=7>here</a> <quad name=3 size=20 width=1 />";
        Frames.Step();
        UIGifImage gif = text.GetComponentInChildren<UIGifImage>();
        // The quad's size=20 becomes a 20x20 child UIGifImage.
        Assert.Equal(new Vector2(20, 20), gif.image.rectTransform.sizeDelta);
        Assert.True(text.IsRaycastLocationValid(Vector2.zero, null));
        PointerEventData e = new PointerEventData(EventSystem.current) { position = new Vector2(400, 400) };
        ExecuteEvents.Execute(text.gameObject, e, ExecuteEvents.pointerClickHandler);
        // A click at (400, 400) hits no link, so clicked stays nil.
        Assert.Null(LuaClient.GetMainState()["clicked"]);
        e.position = gif.transform.position;
        ExecuteEvents.Execute(text.gameObject, e, ExecuteEvents.pointerClickHandler);
        // A click at the image's position reports id 7, which comes back to C# as a double.
        Assert.Equal(7.0, Convert.ToDouble(LuaClient.GetMainState()["clicked"]));

        // Another storyId drops the link: no raycast. The image slot is reused, then hidden.
        text.storyId = "8";
        text.text = "go <a href=storyId=7>here</a> <quad name=4 size=30 width=1 />";
        Frames.Step();
        // storyId 8 no longer matches href storyId=7, so the text refuses raycasts.
        Assert.False(text.IsRaycastLocationValid(Vector2.zero, null));
        // The same child image is reused for the new quad and resized to 30x30; when the text has
        // no quad it is deactivated rather than destroyed.
        Assert.Same(gif, text.GetComponentInChildren<UIGifImage>());
        Assert.Equal(new Vector2(30, 30), gif.image.rectTransform.sizeDelta);
        text.text = "plain";
        Frames.Step();
        Assert.False(gif.gameObject.activeSelf);
    }

    [Fact]
    public void NonBreakingSpaceReplacesSpacesOnChange()
    {
        Text text = new GameObject("n").AddComponent<NonBreakingSpace>().GetComponent<Text>();
        text.text = "a b c";
        // The spaces are replaced on assignment, with no step in between.
        Assert.Equal("a\u00A0b\u00A0c", text.text);
    }

    [Fact]
    public void RaycastMaskAnswersFromTheTextureAlphaThroughLua()
    {
        UIRawImageRaycastMask mask = new GameObject("m").AddComponent<UIRawImageRaycastMask>();
        Texture2D tex = new Texture2D(2, 2);
        tex.SetPixel(0, 0, new Color(1, 1, 1, 0));
        mask.GetComponent<RawImage>().texture = tex;
        Frames.Step();
        lua["mask"] = mask;
        // Each Lua table {x, y} is a local point. (-25, -25) lies in the lower-left quarter, over
        // pixel (0, 0) whose alpha is 0, so it is refused; (25, 25) lies over another pixel and
        // passes.
        lua.DoString("low = mask:IsRaycastLocationValid({x=-25,y=-25}, nil) high = mask:IsRaycastLocationValid({x=25,y=25}, nil)");
        Assert.Equal(false, lua["low"]);
        Assert.Equal(true, lua["high"]);
    }

    [Fact]
    public void TexturePoolReusesFittingTextures()
    {
        Texture2D given = new Texture2D(8, 8);
        // A given texture that already has the asked size and format is handed back as is; a
        // mismatch makes a new texture.
        Assert.Same(given, TexturePool.Get(given, 8, 8, TextureFormat.RGBA32));
        Texture2D made = TexturePool.Get(given, 4, 4, TextureFormat.RGB24);
        Assert.Equal(4, made.width);
        Assert.Equal(TextureFormat.RGB24, made.format);
        TexturePool.Recycle(made);
        // A recycled texture serves one matching request; the next request gets a new texture.
        Assert.Same(made, TexturePool.Get(null, 4, 4, TextureFormat.RGB24));
        Assert.NotSame(made, TexturePool.Get(null, 4, 4, TextureFormat.RGB24));
        TexturePool.Recycle(made);
        TexturePool.Clear();
        // Clear destroys the pooled textures, and a destroyed Unity object compares equal to null.
        Assert.True(made == null);
    }
}
