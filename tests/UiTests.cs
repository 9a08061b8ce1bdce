/*
 * Exercises UI panels, widget event components, input widgets, scroll lists and a tab group
 * against the Lua state inherited from LuaTest, checking what each one delivers to Lua or C#. The
 * constructor defines a Lua rec function that appends each message plus ';' to the global L, so
 * Log returns the whole ordered call history as one string. Helpers build RectTransform-backed
 * objects and dispatch pointer events through ExecuteEvents. Frames.Step, Frames.RunFor and
 * Frames.Run advance time, so fades, scaling and snapping can be checked both part-way and at the
 * end. Dispose restores Screen.width, which one test changes.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// J5 panels, J6 widget events, J7 input widgets, J8 scroll lists, J9 tab group; then their rules.
public class UiTests : LuaTest
{
    public UiTests()
    {
        LuaClient.SetMainState(lua);
        // L starts empty for each test; rec('a') then rec('b') leaves L as 'a;b;', the format
        // every log assertion compares against.
        lua.DoString("L = '' function rec(s) L = L .. s .. ';' end");
    }

    public override void Dispose()
    {
        // Screen.width is static, so the 2560 set by the tab group test would otherwise carry into
        // later tests; it is reset before the base disposal.
        Screen.width = 1280;
        base.Dispose();
    }

    string Log { get { return (string)lua["L"]; } }

    /// <summary>
    /// Every helper object gets a RectTransform when it is created. A null parent leaves it at the
    /// root, and SetParent with false keeps its local values rather than its world position.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        var go = new GameObject(name, typeof(RectTransform));
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    static RectTransform Rect(string name, Transform parent, float w, float h)
    {
        var rt = Child<RectTransform>(parent == null ? null : parent.gameObject, name);
        // Anchors and pivot sit at the top-left corner, so sizeDelta equals the rect size and
        // anchoredPosition is measured from the parent's top-left; the page test relies on this to
        // place pages at x 0, 300 and 600.
        rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0, 1);
        rt.sizeDelta = new Vector2(w, h);
        return rt;
    }

    static void Send<T>(Component c, ExecuteEvents.EventFunction<T> f, float x = 0) where T : IEventSystemHandler
    {
        // Only the pointer's x is set and y stays 0; the drag tests pass dx here as the horizontal
        // pointer position.
        ExecuteEvents.Execute(c.gameObject, new PointerEventData(EventSystem.current) { position = new Vector2(x, 0) }, f);
    }

    /// <summary>
    /// Builds a panel named Login whose widgets are listed in the UIController arrays. Main carries
    /// the CanvasGroup that fades act on, returned through group, and Ok is returned so tests can
    /// compare it with what Lua sees.
    /// </summary>
    UIController Panel(out UIEvent ok, out CanvasGroup group)
    {
        var panel = Child<Canvas>(null, "Login").gameObject;
        var main = Child<Canvas>(panel, "Main");
        group = main.gameObject.AddComponent<CanvasGroup>();
        ok = Child<UIEvent>(panel, "Ok");
        var ui = panel.AddComponent<UIController>();
        ui.canvases = new[] { main };
        ui.texts = new[] { Child<Text>(panel, "Title") };
        ui.images = new[] { Child<Image>(panel, "Bg") };
        ui.toggles = new[] { Child<Toggle>(panel, "Remember") };
        ui.events = new[] { ok };
        return ui;
    }

    [Fact]
    public void PanelPublishesItsWidgetsAndOpensClosesHides()
    {
        lua.DoString(@"Login = {} package.loaded.Login = Login
            function Login.OnInit(c) Login.ctrl = c end
            function Login.OnVisible(v) rec('visible ' .. tostring(v)) end
            function Login.OnHide(v) rec('hide ' .. tostring(v)) end
            function Login.Faded() rec('faded') end");
        UIEvent ok; CanvasGroup group;
        var ui = Panel(out ok, out group);
        // With the prefix btn_, Initialize publishes each widget into the Lua table under btn_
        // plus the object's name, as the Login.btn_Ok and Login.btn_Remember asserts check.
        ui.var_prefix = "btn_";
        ui.onInit = lua.GetFunction("Login.OnInit");
        ui.onVisible = lua.GetFunction("Login.OnVisible");
        ui.onHide = lua.GetFunction("Login.OnHide");
        ui.Initialize("Login");
        Assert.Same(ok, lua["Login.btn_Ok"]);
        Assert.Same(ui.toggles[0], lua["Login.btn_Remember"]);
        Assert.Same(ui, lua["Login.ctrl"]);
        // OnVisible is not called inside Initialize; it only arrives after one frame step.
        Assert.Equal("", Log);
        Frames.Step();
        Assert.Equal("visible true;", Log);

        ui.SetFadeIn(0.5f, lua.GetFunction("Login.Faded"));
        Assert.True(ui.Open(1));
        Assert.Equal(0f, group.alpha);
        // Open also moves the panel's children onto the UI layer.
        Assert.Equal(LayerMask.NameToLayer("UI"), ok.gameObject.layer);
        // At 0.4 s the 0.5 s fade has not ended, so nothing is logged yet; the next 0.2 s passes
        // the end and logs faded.
        Frames.RunFor(0.4f);
        Assert.Equal("visible true;", Log);
        Frames.RunFor(0.2f);
        Assert.Equal("visible true;faded;", Log);
        // No fade-out is set, so Close deactivates the panel at once and logs nothing; only Hide
        // reports through onHide, passing its argument.
        ui.Close();
        Assert.False(ui.gameObject.activeSelf);
        ui.Hide(false);
        Assert.True(ui.gameObject.activeSelf);
        ui.Hide(true);
        Assert.False(ui.gameObject.activeSelf);
        Assert.Equal("visible true;faded;hide false;hide true;", Log);

        // A style restyles the panel's "i#" images, not the default material every graphic shares.
        ui.Hide(false);
        var icon = Child<Image>(ui.canvases[0].gameObject, "i#Icon");
        var photo = Child<RawImage>(ui.canvases[0].gameObject, "i#Photo");
        // The empty style name is applied first, and it must not disturb the Gold result checked
        // below.
        ui.ChangeStyle("");
        ui.ChangeStyle("Gold");
        // Both the Image and the RawImage with the i# prefix get the Sprite/Gold shader, while the
        // Bg image in ui.images keeps UI/Default.
        Assert.Equal("Sprite/Gold", icon.material.shader.name);
        Assert.Equal("Sprite/Gold", photo.material.shader.name);
        Assert.Equal("UI/Default", ui.images[0].material.shader.name);
    }

    [Fact]
    public void FadesWithoutCallbackRunOutAndCloseWaitsForAFrame()
    {
        UIEvent ok; CanvasGroup group;
        var ui = Panel(out ok, out group);
        ui.SetFadeIn(0.2f, null);
        ui.Open();
        // Calling Close right after Open, during the 0.2 s fade-in, leaves the panel active.
        ui.Close();
        Assert.True(ui.gameObject.activeSelf);
        Frames.RunFor(0.3f);
        // With a 0.3 s fade-out, alpha is still 1 straight after Close. The panel is still active
        // after 0.2 s and is inactive after 0.4 s in total.
        ui.SetFadeOut(0.3f, null);
        ui.Close();
        Assert.Equal(1f, group.alpha);
        Frames.RunFor(0.2f);
        Assert.True(ui.gameObject.activeSelf);
        Frames.RunFor(0.2f);
        Assert.False(ui.gameObject.activeSelf);

        // Opening again during a fade-out cancels it.
        ui.Open();
        Frames.Step();
        // Close starts a fade-out and Open is called again 0.1 s into it. After 0.4 s more, well
        // past the 0.3 s fade, the panel is still active, so reopening cancelled the pending
        // deactivation.
        ui.Close();
        Frames.RunFor(0.1f);
        ui.Open();
        Frames.RunFor(0.4f);
        Assert.True(ui.gameObject.activeSelf);
        // The overlapping fades must also log no error or exception.
        Assert.DoesNotContain(Debug.messages, m => m.StartsWith("Error") || m.StartsWith("Exception"));
    }

    [Fact]
    public void WidgetEventsReachLuaAndCSharpListeners()
    {
        var ev = Child<UIEvent>(null, "Ok");
        var drag = Child<UIEventDrag>(null, "Handle");
        var button = Child<Button>(null, "Buy");
        ev.parameter = "ok";
        lua["ev"] = ev;
        lua["drag"] = drag;
        lua["button"] = button.gameObject;
        lua["behaviour"] = Child<LuaBehaviour>(null, "Shop");
        // The numbers are EventTriggerType values: 4 PointerClick, 13 BeginDrag, 14 EndDrag, 15
        // Submit. The pcall passes a nil callback, which must fail with an error naming
        // LuaBehaviour.AddClick.
        lua.DoString(@"
            ev:SetListener(4, function(e) rec('click ' .. e.parameter) end)
            ev:SetListener(15, function(e) rec('submit') end)
            drag:SetListener(13, function(e) rec('begin') end)
            drag:SetListener(14, function(e) rec('end') end)
            behaviour:AddClick(button, function(go) clicked = go end)
            ok, err = pcall(behaviour.AddClick, behaviour, button, nil)");
        Assert.False((bool)lua["ok"]);
        Assert.Contains("LuaBehaviour.AddClick", (string)lua["err"]);
        UILuaEvent down = null;
        ev.SetListener(EventTriggerType.PointerDown, e => down = e);
        // Advancing 0.5 s first makes Time.time non-zero, so comparing latestEventTime with it
        // shows the event time was really recorded.
        Frames.Step(0.5f);

        Send(ev, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(ev.gameObject, new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
        Send(drag, ExecuteEvents.beginDragHandler);
        // No Drag listener was set, so this event adds nothing to the log between begin and end.
        Send(drag, ExecuteEvents.dragHandler);
        Send(drag, ExecuteEvents.endDragHandler);
        Send(button, ExecuteEvents.pointerClickHandler);
        Assert.Equal("click ok;submit;begin;end;", Log);
        Assert.Same(button.gameObject, lua["clicked"]);
        Assert.Equal(Time.time, UILuaEvent.latestEventTime);

        Send(ev, ExecuteEvents.pointerDownHandler);
        Assert.Same(ev, down);
        // While the pointer is held down, the widget grows to scale 1.1 within 0.2 s; pointer up
        // brings it back to 1 in the same time.
        Frames.RunFor(0.2f);
        Assert.Equal(1.1f, ev.transform.localScale.x, 3);
        Send(ev, ExecuteEvents.pointerUpHandler);
        Frames.RunFor(0.2f);
        Assert.Equal(1f, ev.transform.localScale.x, 3);

        // After RemoveClick, a click on the button no longer reaches the Lua callback.
        lua.DoString("clicked = nil behaviour:RemoveClick(button)");
        Send(button, ExecuteEvents.pointerClickHandler);
        Assert.Null(lua["clicked"]);
    }

    [Fact]
    public void ListenersAreKeptOnceAndPassEventsReachTheParentUntilCleared()
    {
        var row = Child<UIEvent>(null, "Row");
        var icon = Child<UIEvent>(row.gameObject, "Icon");
        lua["icon"] = icon;
        // The same Lua function is registered twice for PointerClick, yet one click logs f only
        // once.
        lua.DoString("function f(e) rec('f') end icon:SetListener(4, f) icon:SetListener(4, f)");
        int rowClicks = 0;
        row.SetListener(EventTriggerType.PointerClick, e => rowClicks++);
        Send(icon, ExecuteEvents.pointerClickHandler);
        Assert.Equal("f;", Log);
        // By default the click stops at the icon, so the parent row's listener does not run.
        Assert.Equal(0, rowClicks);

        // With PointerClick passed on, the icon still runs f and the row also receives the click.
        icon.SetPassEvent(EventTriggerType.PointerClick);
        Send(icon, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, rowClicks);
        icon.ClearPassEvent();
        // Once both are cleared, a click reaches neither the icon's listener nor the row, so the
        // log stays f;f;.
        icon.ClearListener();
        Send(icon, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, rowClicks);
        Assert.Equal("f;f;", Log);
    }

    [Fact]
    public void InputWidgetsCallTheirLuaListenersWithTheValue()
    {
        lua.DoString(@"function onSlider(v) rec('slider ' .. v) end
            function onDrop(v) rec('drop ' .. v) end
            function onInput(t, p) rec('input ' .. t .. ' ' .. p) end
            function onAnim(p) rec('anim ' .. p) end");
        var slider = Child<UISlider>(null, "Volume");
        slider.AddListener(lua.GetFunction("onSlider"));
        slider.value = 0.5f;
        var drop = Child<UIDropdown>(null, "Server");
        foreach (var s in new[] { "a", "b", "c" }) drop.AddOption(s);
        drop.AddListener(lua.GetFunction("onDrop"));
        // The dropdown listener is added twice, but drop 2 appears only once in the log.
        drop.AddListener(lua.GetFunction("onDrop"));
        drop.value = 2;
        // Opening the dropdown by click and closing it with cancel leaves no child objects under
        // it, and the value stays 2.
        Send(drop, ExecuteEvents.pointerClickHandler);
        ExecuteEvents.Execute(drop.gameObject, new BaseEventData(EventSystem.current), ExecuteEvents.cancelHandler);
        Assert.Equal(0, drop.transform.childCount);
        var input = Child<UIInputField>(null, "Name");
        // With onChangeEvent set, the listener receives the text and the parameter. It is logged
        // once as input hi p, even though the text is set and the field is then activated and
        // deactivated.
        input.onChangeEvent = true;
        input.parameter = "p";
        input.AddListener(lua.GetFunction("onInput"));
        Frames.Step();
        input.text = "hi";
        input.ActivateInputField();
        input.DeactivateInputField();
        var anim = Child<UIAnimationEvent>(null, "Anim");
        anim.parameter = "x";
        anim.SetAnimateCallBck(lua.GetFunction("onAnim"));
        anim.AnimateCallLua();
        // The second call adds no log entry, so only the first call reaches Lua.
        anim.AnimateCallLua();
        Assert.Equal("slider 0.5;drop 2;input hi p;anim x;", Log);
        Assert.Equal(2, drop.value);
    }

    [Fact]
    public void ScrollContentReportsItemChangesWhileScrolled()
    {
        var view = Rect("List", null, 100, 300);
        view.gameObject.AddComponent<ScrollRect>().horizontal = false;
        // The view is 300 tall and the item template is 100 tall; with this layout Content ends up
        // with 4 children.
        Rect("Item", Rect("Content", view, 100, 1000), 100, 100);
        var list = view.gameObject.AddComponent<UIScrollContent>();
        int items = 0, changes = 0, root = 0;
        var shown = new SortedDictionary<int, int>();
        list.onInitialize = rows => { items = rows.Length; shown.Clear(); };
        list.onItemChange = (d, i) => { changes++; shown[i] = d; return true; };
        list.onRootChange = d => root = d;
        // Even with -10 passed, the list reports 3 rows with data indices 0, 1 and 2.
        list.Reset(-10);
        // Each row gets its own data, and a refresh keeps the list vertical with the same rows.
        for (int pass = 0; pass < 3; pass++)
        {
            Assert.Equal(3, items);
            Assert.Equal(new[] { 0, 1, 2 }, shown.Keys);
            // Three distinct values mean no two rows were given the same data.
            Assert.Equal(3, new HashSet<int>(shown.Values).Count);
            Assert.Equal(4, view.GetChild(0).childCount);
            // Only horizontal was switched off; vertical must stay on, including after each
            // Refresh.
            Assert.True(view.GetComponent<ScrollRect>().vertical);
            list.Refresh();
        }
        changes = 0;
        Send(list, ExecuteEvents.beginDragHandler);
        // The pointer moves to y 120, more than one 100-tall item, which must trigger item changes
        // and report a non-zero root.
        ExecuteEvents.Execute(view.gameObject, new PointerEventData(EventSystem.current) { position = new Vector2(0, 120) }, ExecuteEvents.dragHandler);
        Assert.True(changes > 0);
        Assert.NotEqual(0, root);
    }

    [Fact]
    public void ScrollOnCenterSnapsToWholePagesAfterLongDragsOnly()
    {
        var view = Rect("Pages", null, 300, 100);
        view.gameObject.AddComponent<ScrollRect>().vertical = false;
        var content = Rect("Content", view, 900, 100);
        // Three 300-wide pages sit at x 0, 300 and 600 inside 900-wide content, so content x
        // values of 0, -300 and -600 show pages 0, 1 and 2.
        for (int i = 0; i < 3; i++) Rect("Page" + i, content, 300, 100).anchoredPosition = new Vector2(300 * i, 0);
        view.gameObject.AddComponent<UIScrollContent>().maxCount = 3;
        var center = view.gameObject.AddComponent<UIScrollOnCenter>();
        center.pagePoint = Rect("Dots", null, 60, 20);
        // This single Dot is the only child created here, yet later asserts read children 1 and 3,
        // so the page dots are added next to it.
        Child<Image>(center.pagePoint.gameObject, "Dot").color = Color.white;
        center.pageSwitch = Rect("Switch", null, 300, 100);
        var arrows = Rect("Arrows", center.pageSwitch, 300, 100).gameObject;
        var prev = Rect("Prev", arrows.transform, 20, 20).gameObject;
        var next = Rect("Next", arrows.transform, 20, 20).gameObject;
        // Starting on page 0 hides the prev arrow.
        center.Initialize(3, 0);
        Assert.False(prev.activeSelf);
        // Each drag sends begin, drag and end at pointer x dx and checks that content stays within
        // -600..0. It then runs 60 frames for the snap to settle and compares the resting x.
        Action<float, float> drag = (dx, expected) =>
        {
            Send(view, ExecuteEvents.beginDragHandler);
            Send(view, ExecuteEvents.dragHandler, dx);
            Send(view, ExecuteEvents.endDragHandler, dx);
            Assert.InRange(content.localPosition.x, -600, 0);
            Frames.Run(60);
            Assert.Equal(expected, content.localPosition.x);
        };
        // A 150 drag, half of a 300-wide page, moves one page: first 0 to -300, then -300 to -600.
        drag(-150, -300);
        drag(-150, -600);
        Assert.True(prev.activeSelf);
        Assert.False(next.activeSelf);
        // On the last page that page's dot turns dark grey (70, 70, 70) while dot 1 stays white;
        // the next arrow hides and the prev arrow shows.
        Assert.Equal((Color)new Color32(70, 70, 70, 255), center.pagePoint.GetChild(3).GetComponent<Image>().color);
        Assert.Equal(Color.white, center.pagePoint.GetChild(1).GetComponent<Image>().color);
        // A 50 drag is too short and snaps back; another left drag on the last page stays at -600;
        // a 150 drag to the right returns to -300.
        drag(50, -600);
        drag(-150, -600);
        drag(150, -300);
    }

    [Fact]
    public void TabGroupGrowsItsTabsOverTheDuration()
    {
        Screen.width = 2560;
        var group = Child<UIScaleTabGroup>(null, "Tabs");
        var tabs = group.SetTabCount(3);
        Assert.Equal(3, tabs.Length);
        // With the screen width at 2560, each created tab comes out with a sizeDelta of 2 by 1.
        Assert.Equal(new Vector2(2, 1), tabs[2].GetComponent<RectTransform>().sizeDelta);
        group.Show();
        // One frame in, the first tab's scale is small but above zero. After 0.1 s more it has
        // grown but is below 0.9, and after another 0.3 s the last tab is at full scale.
        Frames.Step();
        float early = tabs[0].transform.localScale.x;
        Assert.InRange(early, 0.01f, 0.2f);
        Frames.RunFor(0.1f);
        Assert.InRange(tabs[0].transform.localScale.x, early, 0.9f);
        Frames.RunFor(0.3f);
        Assert.Equal(Vector3.one, tabs[2].transform.localScale);

        // A base object set before SetTabCount still gives the tabs their size.
        var framed = Child<UIScaleTabGroup>(null, "Framed");
        // baseObject is set before SetTabCount, and the single tab still gets a sizeDelta of 2 by
        // 1, not the base's 10 by 10.
        framed.baseObject = Rect("Base", framed.transform, 10, 10);
        Assert.Equal(new Vector2(2, 1), framed.SetTabCount(1)[0].GetComponent<RectTransform>().sizeDelta);
    }
}
