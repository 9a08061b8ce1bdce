/*
 * Snaps a horizontally scrolling page list to whole pages and keeps page dots and previous/next
 * arrows in step with it. Initialize records the page count, the current page and the page width,
 * builds the dots and hooks ScrollRect value changes to refresh dots and arrows. OnBeginDrag and
 * OnEndDrag measure how far the content moved, and OnEndDrag picks the same, next or previous page
 * through SetCurrentPage. SetCurrentPage sets lerpToCenter, which Update reads each frame to ease
 * the content onto -page * pageSize and then clear.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIScrollOnCenter : MonoBehaviour, IEndDragHandler, IBeginDragHandler {
    # region Inspector属性
    /// <summary>
    /// 滚动速度
    /// </summary>
    public float moveSpeed = 30f;
    /// <summary>
    /// 停止阈值
    /// </summary>
    public float stopThreshold = 0.1f;
    /// <summary>
    /// 当前超出居中位置时开始滚动
    /// </summary>
    public float moveRange = 100f;

    /// <summary>
    /// 是否根据页码索引设置页码中心点位置
    /// </summary>
    public bool OnePageClosePoint = false;

    /// <summary>
    /// 页码中心点
    /// </summary>
    public RectTransform pagePoint;
    # endregion

    # region 公共属性

    /// <summary>
    /// Looked up on first access and cached; scrollContent and scrollRect below work the same way,
    /// so all three components must sit on this GameObject.
    /// </summary>
    private RectTransform mRectTransform;
    public RectTransform rectTransform {
        get {
            if (mRectTransform == null)
                mRectTransform = GetComponent<RectTransform>();
            return mRectTransform;
        }
    }

    private UIScrollContent mScrollContent;

    private UIScrollContent scrollContent {
        get {
            if (mScrollContent == null)
                mScrollContent = GetComponent<UIScrollContent>();
            return mScrollContent;
        }
    }

    private ScrollRect mScrollRect;

    private ScrollRect scrollRect {
        get {
            if (mScrollRect == null)
                mScrollRect = GetComponent<ScrollRect>();
            return mScrollRect;
        }
    }

    #endregion

    #region 私有属性
    /// <summary>
    /// 当前滚动页面的宽度（滚动页面不应该大于ScrollRect的宽度）
    /// </summary>
    private float pageSize;

    /// <summary>
    /// 页面居中检查的微量偏移（由于精度问题需要检查微量偏移来修复）
    /// </summary>
    private float pageCheckOffset;

    /// <summary>
    /// 最大居中页面
    /// </summary>
    private int maxPage;

    /// <summary>
    /// 当前居中页面
    /// </summary>
    private int currentPage;

    /// <summary>
    /// 当前是否滚动到当前居中页面
    /// </summary>
    private bool lerpToCenter = false;

    /// <summary>
    /// 当前页面的位置
    /// </summary>
    private Vector2 currentPagePosition;

    /// <summary>
    /// 开始拖动时滚动条的位置
    /// </summary>
    private float beginDragPosition;

    /// <summary>
    /// 手指拖拽结束时滚动条的位置
    /// </summary>
    private float endDragPosition;

    /// <summary>
    /// 页码点
    /// </summary>
    private List<Image> image_PagePoints;

    /// <summary>
    /// 普通页码点颜色
    /// </summary>
    private Color32 pageColor;

    /// <summary>
    /// 是否初始普通页码点
    /// </summary>
    private bool isInitPageColor = false;

    /// <summary>
    /// 滚动切换节点
    /// </summary>
    public Transform pageSwitch;

    /// <summary>
    /// 往左箭头
    /// </summary>
    private Transform image_Prev;

    /// <summary>
    /// 往右箭头
    /// </summary>
    private Transform image_Next;
    #endregion

    #region 基类方法
    /// <summary>
    /// Each frame covers deltaTime * moveSpeed of the remaining gap, so at 60 fps with moveSpeed 30
    /// about half the gap closes per frame. Velocity is zeroed so ScrollRect inertia does not pull
    /// against the ease. Once the gap is within stopThreshold, the content is set exactly on
    /// target. Nothing runs when scrollContent.length is 1 or less.
    /// </summary>
    void Update() {
        if (this.scrollContent.length > 1 && this.lerpToCenter) {
            float delta = Mathf.Abs(this.scrollContent.localPosition.x - this.currentPagePosition.x);
            if (delta > this.stopThreshold) {
                scrollRect.velocity = Vector2.zero;
                scrollContent.localPosition = Vector2.Lerp(scrollContent.localPosition, this.currentPagePosition, Time.deltaTime * this.moveSpeed);
            } else {
                this.lerpToCenter = false;
                this.scrollContent.localPosition = this.currentPagePosition;
            }
            this.scrollRect.OnDrag(new PointerEventData(EventSystem.current) {
                position = scrollContent.localPosition
            });
        }
    }

    # endregion

    /// <summary>
    /// maxPage is dataCount - 1, so 5 items give pages 0..4. Each page is taken to be as wide as
    /// this object's rect. dataIndex only sets currentPage; the content is not moved here.
    /// </summary>
    public void Initialize(int dataCount, int dataIndex) {
        currentPage = dataIndex;
        this.maxPage = dataCount - 1;
        pageSize = rectTransform.rect.width;
        InitPagePoint();
        this.scrollRect.onValueChanged.AddListener(delegate (Vector2 value) {
            UpdatePageSwitch();
            UpdatePagePoint();
        });
        // UpdatePagePoint runs first because its first call runs InitPageColor, which fetches the
        // arrows that UpdatePageSwitch toggles.
        UpdatePagePoint();
        UpdatePageSwitch();
    }

    # region 滚动事件
    /// <summary>
    /// Clearing lerpToCenter stops Update from pulling the content back while it is being dragged.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData) {
        this.lerpToCenter = false;
        this.beginDragPosition = scrollContent.content.localPosition.x;
    }

    /// <summary>
    /// Drags shorter than moveRange snap back to currentPage. Longer drags go by direction in
    /// either branch: a rise in x goes to the previous page, a fall to the next. For example, with
    /// pageSize 500 and currentPage 2 the reference x is -500; a drag from -1000 to -1200 moves
    /// 200, past a moveRange of 100, and calls MoveToNext.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData) {
        this.endDragPosition = scrollContent.content.localPosition.x;
        int currentPageIndex = currentPage == 0 ? 1 : (currentPage == maxPage ? 0 : currentPage - 1);
        float currentPageIndex_position_x = -currentPageIndex * pageSize;
        if (Mathf.Abs(endDragPosition - beginDragPosition) < moveRange) {
            SetCurrentPage(currentPage);
        } else {
            if (endDragPosition < currentPageIndex_position_x) {
                // 大于起始位置表示往右拖动
                if (endDragPosition - beginDragPosition > 0) {
                    MoveToPrev();
                } else {
                    // 小于起始位置表示往左拖动
                    MoveToNext();
                }
            } else {
                // 小于起始位置表示往左拖动
                if (endDragPosition - beginDragPosition < 0) {
                    MoveToNext();
                } else {
                    // 大于起始位置表示往右拖动
                    MoveToPrev();
                }
            }
        }
    }

    /// <summary>
    /// Stepping past either end is absorbed by the clamp in SetCurrentPage, so on the last page
    /// this re-snaps to the same page.
    /// </summary>
    public void MoveToNext() {
        SetCurrentPage(this.currentPage + 1);
    }

    public void MoveToPrev() {
        SetCurrentPage(this.currentPage - 1);
    }

    /// <summary>
    /// The page is clamped to 0..maxPage. The content is placed on currentPagePosition below, and
    /// Update then ends the snap there.
    /// </summary>
    private void SetCurrentPage(int page) {
        // With maxPage 4, a request for 5 becomes 4 and a request for -1 becomes 0; y is kept so
        // the snap only moves x.
        this.currentPage = Mathf.Clamp(page, 0, this.maxPage);
        currentPagePosition = new Vector2(-this.currentPage * this.pageSize, scrollContent.localPosition.y);
        scrollRect.velocity = Vector2.zero;
        this.lerpToCenter = true;

        //将滚动页面向左移动
        if (OnePageClosePoint)
            scrollContent.localPosition = new Vector2(-currentPage * this.pageSize, scrollContent.localPosition.y);
        else
            scrollContent.localPosition = new Vector2(-Mathf.Abs(-currentPage * -this.pageSize), scrollContent.localPosition.y);
    }

    /// <summary>
    /// Takes the normal dot colour from the template dot and the arrows from the first two children
    /// of pageSwitch's first child; the flag keeps this to one run.
    /// </summary>
    private void InitPageColor() {
        Image image_PagePoint = pagePoint.GetChild(0).GetComponent<Image>();
        Transform prev = pageSwitch.GetChild(0);
        image_Prev = prev.GetChild(0);
        image_Next = prev.GetChild(1);
        pageColor = image_PagePoint.color;
        isInitPageColor = true;
    }

    /// <summary>
    /// Dots are spaced 20 apart and the row is centred on 20 * pointCount. For example, maxPage 4 gives
    /// width 100, so 20-wide dots sit at -40, -20, 0, 20, 40. maxPage + 1 dots are always created.
    /// The first dot starts highlighted.
    /// </summary>
    private void InitPagePoint() {
        // With OnePageClosePoint the row counts one dot fewer, shifting it right by half a
        // spacing: maxPage 4 gives width 80, so dots sit at -30, -10, 10, 30, 50.
        int pointCount = OnePageClosePoint ? maxPage : maxPage + 1;
        float width = 20 * pointCount;
        // 索引点设置
        List<Image> images = new List<Image>();
        for (int i = 0; i <= maxPage; ++i) {
            GameObject gameObject = GameObject.Instantiate(pagePoint.GetChild(0).gameObject);
            RectTransform rectTransform = gameObject.transform as RectTransform;
            // SetParent keeps the world transform, so scale and offsets are reset before
            // rect.width is read for placement.
            rectTransform.transform.SetParent(pagePoint.transform);
            rectTransform.transform.localScale = Vector3.one;
            rectTransform.offsetMax = Vector2.zero;
            rectTransform.offsetMin = Vector2.zero;
            rectTransform.anchoredPosition = new Vector2(-width / 2 + rectTransform.rect.width / 2 + i * 20, 0);
            images.Add(rectTransform.GetComponent<Image>());
        }
        image_PagePoints = images;
        images[0].color = new Color32(70, 70, 70, 255);
    }

    /// <summary>
    /// Child i of the content maps to dot i, so only the first child reported in range is
    /// highlighted, after every listed dot is reset. When no child is in range, every child of
    /// pagePoint, the template included, is reset.
    /// </summary>
    private void UpdatePagePoint() {
        if (!isInitPageColor) {
            InitPageColor();
        }
        bool isWithinRange = false;
        for (int i = 0; i < this.scrollContent.content.childCount; ++i) {
            if (UIDragHelper.isWithinRange(scrollContent.content.GetChild(i).GetComponent<RectTransform>(), scrollRect, OnePageClosePoint)) {
                isWithinRange = true;
                if (this.image_PagePoints != null) {
                    if (image_PagePoints.Count > 0) {
                        for (int j = 0; j < image_PagePoints.Count; ++j) {
                            image_PagePoints[j].color = pageColor;
                        }
                        this.image_PagePoints[i].color = new Color32(70, 70, 70, 255);
                    }
                }
                break;
            }
        }
        if (isWithinRange == false) {
            if (pagePoint != null) {
                for (int i = 0; i < pagePoint.childCount; ++i) {
                    pagePoint.GetChild(i).GetComponent<Image>().color = pageColor;
                }
            }
        }
    }

    private void InitPageSwitch() {
        if (UIDragHelper.isWithinRange(this.scrollContent.content.GetChild(0).GetComponent<RectTransform>(), scrollRect)) {
            image_Prev.gameObject.SetActive(false);
            image_Next.gameObject.SetActive(true);
        }
        if (UIDragHelper.isWithinRange(this.scrollContent.content.GetChild(maxPage).GetComponent<RectTransform>(), scrollRect)) {
            image_Prev.gameObject.SetActive(true);
            image_Next.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The first-page test wins when both ends are in view. With neither end in view, both arrows
    /// show; the activeSelf checks skip redundant SetActive calls.
    /// </summary>
    private void UpdatePageSwitch() {
        if (UIDragHelper.isWithinRange(this.scrollContent.content.GetChild(0).GetComponent<RectTransform>(), scrollRect)) {
            image_Prev.gameObject.SetActive(false);
            image_Next.gameObject.SetActive(true);
        } else {
            if (UIDragHelper.isWithinRange(this.scrollContent.content.GetChild(maxPage).GetComponent<RectTransform>(), scrollRect)) {
                image_Prev.gameObject.SetActive(true);
                image_Next.gameObject.SetActive(false);
            } else {
                if (!image_Prev.gameObject.activeSelf)
                    image_Prev.gameObject.SetActive(true);
                if (!image_Next.gameObject.activeSelf)
                    image_Next.gameObject.SetActive(true);
            }
        }
    }

    # endregion
}
