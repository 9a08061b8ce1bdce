/*
 * Renders rich text with clickable links and inline images. Setting text only marks it dirty;
 * Update then copies it into SourceText, strips or restyles link tags, records image tags and
 * builds outputText. OnPopulateMesh lets the base Text draw outputText, then reads the generated
 * vertices to place image quads, build per-line link rectangles and draw underlines. Clicks are
 * tested against those rectangles and forwarded to Lua with the link id.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public struct MatchRange {
    public int start;
    public int end;

    public MatchRange(int s, int e) {
        start = s;
        end = e;
    }
}

public partial class UIText : Text, IPointerClickHandler, ICanvasRaycastFilter {
    /// <summary>
    /// 是否开启RaycastTarget&射线过滤
    /// </summary>
    public bool raycastFilter = false;
    /// <summary>
    /// 图片的匹配模式
    /// </summary>
    //                                       <quad name=1 size=50 width=1 />
    private static readonly Regex REGEX_IMAGE = new Regex(@"<quad[^>]* name=(\d+)(?: size=(\d+))?[^>]* width=(\d+(?:.\d+)?)[^>]*/>");
    /// <summary>
    /// URL的匹配模式
    /// </summary>
    private static readonly Regex REGEX_URL = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);
    /// <summary>
    /// 不生成顶点的字符: 富文本标签与空白
    /// </summary>
    private static readonly Regex REGEX_HIDDEN = new Regex(@"</?(b|i|size|color|material)(=[^>]*)?>|\s");
    /// <summary>
    /// 引用LuaManager用于调用动态链接库调用下载资源
    /// </summary>
    private LuaFramework.LuaManager luaManager;
    /// <summary>
    /// 中删除线
    /// </summary>
    private static readonly UIVertex[] data = new UIVertex[4];

    private string m_text;

    /// <summary>
    /// Only a changed value sets isDirty, so assigning the same string causes no reparse.
    /// </summary>
    public override string text {
        get { return m_text; }
        set {
            if (m_text != value) {
                m_text = value;
                isDirty = true;
            }
        }
    }

    private bool isDirty = false;
    private List<UIGifImage> imagePool = new List<UIGifImage>();
    private List<UrlInfo> urlInfos = null;
    private List<ImageInfo> imageInfos = null;


    /// <summary>
    /// 左上顶点位置
    /// </summary>
    private UIVertex leftTopVertex;

    /// <summary>
    /// 右下顶部位置
    /// </summary>
    private UIVertex rightBottomVertex;

    protected override void Awake() {
        base.Awake();
        urlInfos = new List<UrlInfo>();
        imageInfos = new List<ImageInfo>();
    }

    protected override void Start() {
        base.Start();
        luaManager = calnobex.AppFacade.Instance.GetManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
    }
    //获取游戏中的单下划线字符的UV坐标
    private Vector2 GetUnderlineCharUV() {
        return Vector2.zero;
    }

    /// <summary>
    /// 绘制贴图下划线
    /// </summary>
    private void DrawUnderline(VertexHelper vh, UIVertex vertex, Bounds bounds, Color32 lineColor) {
        Vector2 uv = GetUnderlineCharUV();
        for (int i = 0; i < 4; i++) {
            data[i] = vertex;
            data[i].color = lineColor;
            data[i].uv0 = uv;
        }
        data[0].position = new Vector3(bounds.min.x, bounds.min.y - 1);
        data[1].position = new Vector3(bounds.min.x, bounds.min.y);
        data[2].position = new Vector3(bounds.max.x, bounds.min.y);
        data[3].position = new Vector3(bounds.max.x, bounds.min.y - 1);
        vh.AddUIVertexQuad(data);
    }

    // 文本index处字符的第一个顶点序号(每个可见字符4个顶点)
    private int GetVertexIndex(int index) {
        string str = outputText.Substring(0, Math.Min(index, outputText.Length));
        return REGEX_HIDDEN.Replace(REGEX_IMAGE.Replace(str, "#"), "").Length * 4;
    }

    private Bounds GetCharBounds(VertexHelper vh, int vertexIndex) {
        UIVertex vertex = new UIVertex();
        vh.PopulateUIVertex(ref vertex, vertexIndex);
        Bounds bounds = new Bounds(vertex.position, Vector3.zero);
        for (int i = 1; i < 4; i++) {
            vh.PopulateUIVertex(ref vertex, vertexIndex + i);
            bounds.Encapsulate(vertex.position);
        }
        return bounds;
    }

    private void GetUrlInfos() {
        UrlInfo urlInfo = null;
        string href = "";
        // 获得超链接列表
        urlInfos.Clear();
        foreach (Match match in REGEX_URL.Matches(SourceText)) {
            href = match.Groups[1].Value;
            // 获得超链接id
            if (!href.Contains("http://") && !href.Contains("https://")) {
                string[] infos = href.Split('&');
                foreach (string info in infos) {
                    // "storyId=12" splits to "storyId=" and "12"; a pair without '=' gives an
                    // empty prefix and the whole pair as value.
                    string prefix = info.Substring(0, info.IndexOf('=') + 1);
                    string value = info.Substring(info.IndexOf('=') + 1);
                    if (prefix == "storyId=" && storyId != value) continue;
                    if (prefix == "storyId=" && storyId == value) {
                        urlInfo = new UrlInfo();
                        urlInfo.id = int.Parse(value);
                        // 存入锚点坐标
                        urlInfo.startIndex = match.Index;
                        urlInfo.endIndex = urlInfo.startIndex + match.Length - 1;
                        // 把每个锚点符加入超链接信息列表里
                        urlInfos.Add(urlInfo);
                        // 从文本中移除锚点标签
                        string str = match.Groups[0].ToString();
                        SourceText = SourceText.Replace(str, "");
                        break;
                    }
                    if (prefix == "tplid=" && templeId != value) continue;
                    if (prefix == "tplid=" && templeId == value) {
                        string reaplaceString = match.Groups[0].Value;
                        string jumpString = match.Groups[2].Value;
                        string content = string.Format("<size=25><color=#2773FEFF>{0}</color></size>", jumpString);
                        SourceText = SourceText.Replace(reaplaceString, content);
                        break;
                    }
                }
            }
        }
        cachedTextGeneratorForLayout.Invalidate();
        cachedTextGenerator.Invalidate();
    }
    private string ReplaceRichText(string str) {
        this.outputText = UISpriteAssetUtility.ReplaceRichText(str, this.m_spriteAsset);
        return this.outputText;
    }
    /// <summary>
    /// A missing size attribute sets big and uses the font size capped at 70, so 80 gives 70 and 40
    /// stays 40.
    /// </summary>
    private void GetImageInfos() {
        imageInfos.Clear();

        int size;
        big = false;
        foreach (Match match in REGEX_IMAGE.Matches(SourceText)) {
            // 创建图片信息
            ImageInfo imageInfo = new ImageInfo();
            imageInfo.id = int.Parse(match.Groups[1].Value);
            // 获取图片大小
            if (int.TryParse(match.Groups[2].Value, out size)) {
                imageInfo.size = size;
            } else {
                big = true;
                imageInfo.size = fontSize < 70 ? fontSize : 70;
                imageInfo.size = imageInfo.size > 70 ? 70 : imageInfo.size;
            }
            // 获取图片偏移
            imageInfo.width = float.Parse(match.Groups[3].Value);
            // 存储图片起始坐标
            imageInfo.startIndex = match.Index;

            imageInfo.endIndex = imageInfo.startIndex + match.Length - 1;
            // 把图片信息加入图片信息列表里
            imageInfos.Add(imageInfo);
        }
    }

    private int GetMatchSpace(List<MatchRange> matchList) {
        return 0;
    }
    /// <summary>
    /// 可以在代码中直接指定lua函数地址，通过实现IPointerClickHandler接口方法直接调用指定的lua函数
    /// </summary>
    public void OnPointerClick(PointerEventData eventData) {
        Vector2 point = transform.InverseTransformPoint(eventData.position);
        foreach (UrlInfo urlInfo in urlInfos)
            foreach (Rect rect in urlInfo.rects)
                if (rect.Contains(point)) {
                    luaManager.CallFunction("UIText.OnPointerClick", urlInfo.id);
                    return;
                }
    }

    /// <summary>
    /// The base Text draws through the overridden text property. m_text is therefore swapped to
    /// outputText for the call and restored, so the getter and dirty check keep using the raw text.
    /// </summary>
    protected override void OnPopulateMesh(VertexHelper toFill) {
        string original = m_text;
        m_text = outputText;
        base.OnPopulateMesh(toFill);
        m_text = original;
        if (outputText == null) return;
        int count = toFill.currentVertCount;
        foreach (ImageInfo imageInfo in imageInfos) {
            imageInfo.vertexIndex = GetVertexIndex(imageInfo.startIndex);
            // Images whose placeholder lies beyond the generated vertices are skipped.
            if (imageInfo.vertexIndex >= count) continue;
            Bounds bounds = GetCharBounds(toFill, imageInfo.vertexIndex);
            imageInfo.leftTopVertex = new Vector3(bounds.min.x, bounds.max.y);
            imageInfo.rightBottomVertex = new Vector3(bounds.max.x, bounds.min.y);
        }
        UIVertex vertex = new UIVertex();
        foreach (UrlInfo urlInfo in urlInfos) {
            // 同一行的字符合成一个矩形
            urlInfo.rects.Clear();
            int end = Math.Min(GetVertexIndex(urlInfo.endIndex + 1), count);
            // Steps one character quad at a time, merging characters sharing the last rectangle's
            // bottom edge into it. Characters at x 0..10 and 10..20 on one line give one 0..20
            // rectangle, and a new line starts another.
            for (int i = GetVertexIndex(urlInfo.startIndex); i < end; i += 4) {
                Bounds bounds = GetCharBounds(toFill, i);
                Rect rect = new Rect(bounds.min.x, bounds.min.y, bounds.size.x, bounds.size.y);
                int last = urlInfo.rects.Count - 1;
                if (last >= 0 && urlInfo.rects[last].yMin == rect.yMin)
                    urlInfo.rects[last] = new Rect(urlInfo.rects[last].x, rect.y, rect.xMax - urlInfo.rects[last].x, rect.height);
                else
                    urlInfo.rects.Add(rect);
                toFill.PopulateUIVertex(ref vertex, i);
            }
            foreach (Rect rect in urlInfo.rects)
                DrawUnderline(toFill, vertex, new Bounds(rect.center, rect.size), color);
        }
        UpdateImage();
    }

    /// <summary>
    /// GetImageInfos runs after GetUrlInfos, so it sees SourceText with link tags already removed
    /// or restyled. SetVerticesDirty then leads to OnPopulateMesh with the new outputText.
    /// </summary>
    void Update() {
        if (!isDirty) return;
        isDirty = false;
        SourceText = m_text ?? "";
        GetUrlInfos();
        GetImageInfos();
        ReplaceRichText(SourceText);
        SetVerticesDirty();
    }

    protected void ResetImage() {
        foreach (UIGifImage image in imagePool)
            image.gameObject.SetActive(false);
    }

    // 更新图片显示
    private void UpdateImage() {
        ResetImage();
        for (int i = 0; i < imageInfos.Count; i++) {
            ImageInfo imageInfo = imageInfos[i];
            if (i == imagePool.Count) {
                GameObject go = new GameObject("image" + i);
                go.transform.SetParent(transform, false);
                imagePool.Add(go.AddComponent<UIGifImage>());
            }
            UIGifImage image = imagePool[i];
            image.gameObject.SetActive(true);
            image.image.rectTransform.sizeDelta = new Vector2(imageInfo.size * imageInfo.width, imageInfo.size);
            image.transform.localPosition = (imageInfo.leftTopVertex + imageInfo.rightBottomVertex) / 2;
            image.SetSprite(imageInfo.atlasName, imageInfo.spriteName, imageInfo.count);
        }
    }

    /// <summary>
    /// With raycastFilter off this always rejects the raycast. With it on, any point is accepted
    /// whenever at least one link exists.
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) {
        if (raycastFilter == false) return false;
        bool isValid = false;
        if (urlInfos != null)
            if (urlInfos.Count > 0) isValid = true;
        return isValid;
    }
}
