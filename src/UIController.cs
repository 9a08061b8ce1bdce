using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LuaInterface;
using LuaFramework;
using DG.Tweening;
using UnityEngine.Profiling;
using System;
using System.Text.RegularExpressions;

/// <summary>
/// UIController.
/// </summary>
public class UIController : Base
{
    /// <summary>
    /// The use previous stack.
    /// 判断是否使用之前的栈.
    /// </summary>
    public bool usePreviousStack = false;
    
    /// <summary>
    /// The _ canvas.
    /// </summary>
    private Canvas _Canvas;

    /// <summary>
    /// Gets the canvas.
    /// </summary>
    /// <value>The canvas.</value>
    public Canvas canvas
    {
        get
        {
            return this._Canvas;
        }
    }

    /// <summary>
    /// The game objects.
    /// </summary>
    public GameObject[] gameObjects;

    /// <summary>
    /// The canvases.
    /// </summary>
    public Canvas[] canvases;

    /// <summary>
    /// The images.
    /// </summary>
    public UnityEngine.UI.Image[] images;

    /// <summary>
    /// The texts.
    /// </summary>
    public UnityEngine.UI.Text[] texts;

    /// <summary>
    /// The raw images.
    /// </summary>
    public UnityEngine.UI.RawImage[] rawImages;

    /// <summary>
    /// The input fields.
    /// </summary>
    public UnityEngine.UI.InputField[] inputFields;

    /// <summary>
    /// The dropdowns.
    /// </summary>
    public UIDropdown[] dropdowns;

    /// <summary>
    /// The sliders.
    /// </summary>
    public UISlider[] sliders;

    /// <summary>
    /// The scroll contents.
    /// </summary>
    public UIScrollContent[] scrollContents;

    /// <summary>
    /// The events.
    /// </summary>
    public UILuaEvent[] events;

    /// <summary>
    /// The toggles.
    /// </summary>
    public UnityEngine.UI.Toggle[] toggles;

    /// <summary>
    /// The on open.
    /// </summary>
    public LuaFunction onOpen;
    /// <summary>
    /// The on close.
    /// </summary>
    public LuaFunction onClose;
    /// <summary>
    /// The on hide.
    /// </summary>
    public LuaFunction onHide;
    /// <summary>
    /// The on visible.
    /// </summary>
    public LuaFunction onVisible;

    /// <summary>
    /// fadeInTime and fadeOutTime hold the seconds left in a pending fade. Open and Close set them
    /// from the durations, and Update counts them down.
    /// </summary>
    private float fadeInTime = 0;

    private float fadeInDuration = 0;

    private LuaFunction fadeInFunction;

    private float fadeOutTime = 0;

    private float fadeOutDuration = 0;

    private LuaFunction fadeOutFunction;

    private const string pattern = @"@\d+@";

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
        // visible is set only here, and Update stops while the object is inactive, so visible can
        // differ from activeSelf between frames.
        this.UpdateActive();

        // This timer only delays the callback; alpha is not animated here.
        if (fadeInTime > 0)
        {
            // Uses scaled time, so a Time.timeScale of 0 holds the fade and its callback.
            fadeInTime -= UnityEngine.Time.deltaTime;
            if (fadeInTime <= 0)
            {
                if (this.fadeInFunction != null)
                {
                    // Disposed after one call, so the next open needs a new SetFadeIn to get a
                    // callback; the duration is kept.
                    this.fadeInFunction.Call();
                    this.fadeInFunction.Dispose();
                    this.fadeInFunction = null;
                }
            }
        }

        if (fadeOutTime > 0)
        {
            fadeOutTime -= UnityEngine.Time.deltaTime;
            if (fadeOutTime <= 0)
            {
                if (this.fadeOutFunction != null)
                {
                    this.fadeOutFunction.Call();
                    this.fadeOutFunction.Dispose();
                    this.fadeOutFunction = null;
                }
                // The object is deactivated after the callback, and also when no callback was set.
                this.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Gets the game objct.
    /// </summary>
    /// <value>The game objct.</value>
    public GameObject gameObjct
    {
        get
        {
            return this.gameObject;
        }
    }

    /// <summary>
    /// Gets the transform.
    /// </summary>
    /// <value>The transform.</value>
    public new Transform transform
    {
        get
        {
            return base.transform;
        }
    }

    /// <summary>
    /// Finds the game object.
    /// </summary>
    /// <returns>The game object.</returns>
    /// <param name="name">Name.</param>
    public GameObject FindGameObject(string name)
    {
        // Returns null both when the array is unset and when no name matches.
        if (null == this.gameObjects)
            return null;
        // Names must match exactly, case included; with duplicate names the first one in array
        // order wins.
        foreach (GameObject go in this.gameObjects)
        {
            if (go.name == name)
            {
                return go;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the canvase.
    /// </summary>
    /// <returns>The canvase.</returns>
    /// <param name="name">Name.</param>
    public Canvas FindCanvase(string name)
    {
        if (null == this.canvases)
            return null;
        foreach (Canvas cas in this.canvases)
        {
            if (cas.name == name)
            {
                return cas;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the image.
    /// </summary>
    /// <returns>The image.</returns>
    /// <param name="name">Name.</param>
    public UnityEngine.UI.Image FindImage(string name)
    {
        if (null == this.images)
            return null;
        foreach (UnityEngine.UI.Image i in this.images)
        {
            if (i.name == name)
            {
                return i;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the text.
    /// </summary>
    /// <returns>The text.</returns>
    /// <param name="name">Name.</param>
    public UnityEngine.UI.Text FindText(string name)
    {
        if (null == this.texts)
            return null;
        foreach (UnityEngine.UI.Text t in this.texts)
        {
            if (t.name == name)
            {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the raw image.
    /// </summary>
    /// <returns>The raw image.</returns>
    /// <param name="name">Name.</param>
    public UnityEngine.UI.RawImage FindRawImage(string name)
    {
        if (null == this.rawImages)
            return null;
        foreach (UnityEngine.UI.RawImage i in this.rawImages)
        {
            if (i.name == name)
            {
                return i;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the input field.
    /// </summary>
    /// <returns>The input field.</returns>
    /// <param name="name">Name.</param>
    public UnityEngine.UI.InputField FindInputField(string name)
    {
        if (null == this.inputFields)
            return null;
        foreach (UnityEngine.UI.InputField i in this.inputFields)
        {
            if (i.name == name)
            {
                return i;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the dropdown.
    /// </summary>
    /// <returns>The dropdown.</returns>
    /// <param name="name">Name.</param>
    public UIDropdown FindDropdown(string name)
    {
        if (null == this.dropdowns)
            return null;
        foreach (UIDropdown d in this.dropdowns)
        {
            if (d.name == name)
            {
                return d;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the slider.
    /// </summary>
    /// <returns>The slider.</returns>
    /// <param name="name">Name.</param>
    public UISlider FindSlider(string name)
    {
        if (null == this.sliders)
            return null;
        foreach (UISlider s in this.sliders)
        {
            if (s.name == name)
            {
                return s;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the scroll content.
    /// </summary>
    /// <returns>The scroll content.</returns>
    /// <param name="name">Name.</param>
    public UIScrollContent FindScrollContent(string name)
    {
        if (null == this.scrollContents)
            return null;
        foreach (UIScrollContent s in this.scrollContents)
        {
            if (s.name == name)
            {
                return s;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the event.
    /// </summary>
    /// <returns>The event.</returns>
    /// <param name="name">Name.</param>
    public UILuaEvent FindEvent(string name)
    {
        if (null == this.events)
            return null;
        foreach (UILuaEvent e in this.events)
        {
            if (e.name == name)
            {
                return e;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the toggle.
    /// </summary>
    /// <returns>The toggle.</returns>
    /// <param name="name">Name.</param>
    public UnityEngine.UI.Toggle FindToggle(string name)
    {
        if (null == this.toggles)
            return null;
        foreach (UnityEngine.UI.Toggle t in this.toggles)
        {
            if (t.name == name)
            {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Selects the toggle.
    /// </summary>
    /// <param name="name">Name.</param>
    public void SelectToggle(string name)
    {
        // Unlike the Find methods, this needs toggles to be set. Every toggle with the name is
        // switched on, not only the first.
        foreach (UnityEngine.UI.Toggle toggle in this.toggles)
        {
            if (toggle.name == name)
            {
                toggle.isOn = true;
            }
        }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="UIController"/> is visible.
    /// </summary>
    /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
    public bool visible { get; private set; }

    /// <summary>
    /// Loads the script module, publishes each widget into it by name, calls onInit with this
    /// controller, and then forces layout.
    /// </summary>
    public void Initialize(string scriptName)
    {
        this._Canvas = this.GetComponent<Canvas>();
        this.fadeInTime = 0;
        this.fadeOutTime = 0;

        LuaState state = LuaClient.GetMainState();

        // Loaded before the assignments below, which write fields into the module by dotted path.
        state.Require(scriptName);
        if (null != gameObjects)
        {
            foreach (GameObject go in gameObjects)
            {
                // For script "Login" and object "Ok", the key is "Login." + var_prefix + "Ok".
                // Equal names in different arrays overwrite each other, and the later assignment
                // wins.
                state[scriptName + "."+var_prefix+go.name] = go;
            }
        }

        if (null != canvases)
        {
            foreach (Canvas cas in canvases)
            {
                state[scriptName + "." + var_prefix + cas.name] = cas;
            }
        }

        if (null != images)
        {
            foreach (UnityEngine.UI.Image i in images)
            {
                state[scriptName + "." + var_prefix + i.name] = i;
            }
        }

        if (null != texts)
        {
            foreach (UnityEngine.UI.Text t in texts)
            {
                state[scriptName + "." + var_prefix + t.name] = t;
            }
        }

        if (null != rawImages)
        {
            foreach (UnityEngine.UI.RawImage r in rawImages)
            {
                state[scriptName + "." + var_prefix + r.name] = r;
            }
        }

        if (null != inputFields)
        {
            foreach (UnityEngine.UI.InputField i in inputFields)
            {
                state[scriptName + "." + var_prefix + i.name] = i;
            }
        }

        if (null != dropdowns)
        {
            foreach (UIDropdown d in dropdowns)
            {
                state[scriptName + "." + var_prefix + d.name] = d;
            }
        }

        if (null != sliders)
        {
            foreach (UISlider s in sliders)
            {
                state[scriptName + "." + var_prefix + s.name] = s;
            }
        }

        if (null != scrollContents)
        {
            foreach (UIScrollContent s in scrollContents)
            {
                state[scriptName + "." + var_prefix + s.name] = s;
            }
        }

        if (null != events)
        {
            foreach (UILuaEvent e in events)
            {
                state[scriptName + "." + var_prefix + e.name] = e;
            }
        }

        if (null != toggles)
        {
            foreach (UnityEngine.UI.Toggle t in toggles)
            {
                state[scriptName + "." + var_prefix + t.name] = t;
            }
        }

        // Called after every widget is published, so the script can reach all of them.
        if (null != onInit)
        {
            onInit.BeginPCall();
            onInit.Push(this);
            onInit.Call();
            onInit.EndPCall();
        }

        // The rebuilder rect transform.
        this.RebuilderRectTransfrom(this.GetComponent<RectTransform>());
    }

    /// <summary>
    /// Sets the fade in.
    /// </summary>
    /// <param name="duration">Duration.</param>
    /// <param name="delegateFunction">Delegate function.</param>
    public void SetFadeIn(float duration, LuaFunction delegateFunction)
    {
        // Only stored here; it takes effect at the next Open. A duration of 0 or less turns the
        // fade off.
        this.fadeInDuration = duration;
        this.fadeInFunction = delegateFunction;
    }

    /// <summary>
    /// Sets the fade out.
    /// </summary>
    /// <param name="duration">Duration.</param>
    /// <param name="delegateFunction">Delegate function.</param>
    public void SetFadeOut(float duration, LuaFunction delegateFunction)
    {
        this.fadeOutDuration = duration;
        this.fadeOutFunction = delegateFunction;
    }

    /// <summary>
    /// Open the specified args.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public bool Open(params object[] args)
    {
        // Always returns true. Opening again while already open calls onOpen again, and a pending
        // fade-out is cancelled.
        this.gameObject.SetActive(true);
        this.fadeOutTime = 0;

        Math3d.SetLayer(this.gameObject, LayerMask.NameToLayer(ECSManager.framework.uiLayerName));

        // Stored before onOpen so the script can read them during the call.
        arguments = args;

        if (fadeInDuration > 0)
        {
            // Needs canvases[0] with a CanvasGroup. Alpha starts at 0 and nothing here raises it,
            // so the script has to fade it in.
            canvases[0].GetComponent<CanvasGroup>().alpha = 0;
            this.fadeInTime = this.fadeInDuration;
        }

        if (null != onOpen)
        {
            onOpen.BeginPCall();
            onOpen.Push(this);
            onOpen.Call();
            onOpen.EndPCall();
        }

        return true;
    }

    /// <summary>
    /// Close the specified args.
    /// </summary>
    /// <param name="args">Arguments.</param>
    public void Close(params object[] args)
    {
        // visible changes only in Update, so a Close in the same frame as an Open, before any
        // Update runs, does nothing.
        if (!this.visible)
        {
            return;
        }

        arguments = args;

        // With a fade-out, the object stays active until the timer in Update runs out, and onClose
        // runs first. Without one, onClose runs after deactivation.
        if (fadeOutDuration > 0)
        {
            canvases[0].GetComponent<CanvasGroup>().alpha = 1;
            this.fadeOutTime = this.fadeOutDuration;
        }
        else
        {
            this.gameObject.SetActive(false);
        }

        if (null != onClose)
        {
            // Called with no arguments, unlike onOpen, which receives the controller.
            onClose.Call();
        }
    }

    /// <summary>
    /// Hide the specified value.
    /// </summary>
    /// <param name="value">If set to <c>true</c> value.</param>
    public void Hide(bool value)
    {
        // onHide runs before the change; true deactivates and false activates. Fade timers are not
        // touched.
        if (null != onHide)
        {
            onHide.Call(value);
        }
        this.gameObject.SetActive(!value);
    }

    /// <summary>
    /// Update the active.
    /// </summary>
    private void UpdateActive()
    {
        // Only changes seen between frames are reported, so turning off and on again within one
        // frame raises no onVisible.
        if (this.visible != this.gameObject.activeSelf)
        {
            this.visible = this.gameObject.activeSelf;
            if (null != onVisible)
            {
                onVisible.Call(this.gameObject.activeSelf);
            }
        }

        // For these two names, on every frame only the last child in sibling order stays active
        // and all earlier children are deactivated. With no children nothing happens.
        if (this.gameObject.name == "MsgWindow" || this.gameObject.name == "Msgbox")
        {
            List<GameObject> gList = new List<GameObject>();

            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject g = transform.GetChild(i).gameObject;

                gList.Add(g);
            }

            for (int i = 0; i < gList.Count; i++)
            {
                if (i == gList.Count - 1)
                {
                    gList[i].SetActive(true);
                }
                else
                {
                    gList[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the UI text.
    /// </summary>
    private void ReplaceUIText()
    {
        // Each Text in texts must hold a numeric ID. ushort.Parse throws on anything else or on
        // values above 65535, and the remaining texts are then skipped. A second run throws unless
        // the replaced text is itself a valid ID.
        if (null != texts)
        {
            UnityEngine.UI.Text txt;
            for (int row = 0, j = texts.Length; row < j; row++)
            {
                txt = texts[row];
                uint textID = ushort.Parse(txt.text);
                string content = LuaHelper.GetTextByID(textID);

                if (!string.IsNullOrEmpty(content))
                {
                    // References resolve one level deep: "@7@" becomes text 7, but references
                    // inside text 7 stay as they are.
                    txt.text = Regex.Replace(content, pattern, (match) => {
                        // Strips the two @ signs; digits beyond the uint range make Parse throw.
                        uint trueMatchID = uint.Parse(match.Value.Substring(1, match.Value.Length - 2));
                        return LuaHelper.GetTextByID(trueMatchID);
                    });
                }
                else 
                {
                    // When no content is found, the ID stays as the label's text.
                    UnityEngine.Debug.Log("Can't find textID in config : " + textID + "[" + txt.name + "]");
                }

                RectTransform rectTransfrom = txt.GetComponent<RectTransform>();
                this.RebuilderRectTransfrom(rectTransfrom);
            }
        }
    }

    /// <summary>
    /// Changes the style.
    /// </summary>
    /// <param name="atlasName">Atlas name.</param>
    public void ChangeStyle(string atlasName)
    {
        // Only Image and RawImage objects whose names start with "i#" are restyled.
        // GetComponentsInChildren skips inactive objects, so hidden ones keep their old style.
        if (null != canvases)
        {
            foreach (Canvas canvas in canvases)
            {
                UnityEngine.UI.Image[] images = canvas.GetComponentsInChildren<UnityEngine.UI.Image>();
                if (null != images)
                {
                    foreach (UnityEngine.UI.Image image in images)
                    {
                        if (!image.name.StartsWith("i#"))
                        {
                            continue;
                        }

                        // An empty atlasName resets the style: Images drop their material, and
                        // RawImages with a material of their own go back to the Sprite/Default shader.
                        if (atlasName.Length == 0)
                        {
                            image.material = null;
                        }
                        else
                        {
                            // Shader.Find returns null when no shader of that name is included in
                            // the build. An image without its own material gets a copy of the
                            // shared default one first.
                            if (image.material == image.defaultMaterial)
                                image.material = new Material(image.material);
                            image.material.shader = Shader.Find("Sprite/" + atlasName);
                        }
                    }
                }

                RawImage[] rawImages = canvas.GetComponentsInChildren<RawImage>();
                if (null != rawImages)
                {
                    foreach (RawImage image in rawImages)
                    {
                        if (!image.name.StartsWith("i#"))
                        {
                            continue;
                        }

                        if (atlasName.Length == 0)
                        {
                            Material m = image.material;
                            if (m && m != image.defaultMaterial)
                            {
                                m.shader = Shader.Find("Sprite/Default");
                            }
                        }
                        else
                        {
                            if (image.material == image.defaultMaterial)
                                image.material = new Material(image.material);
                            image.material.shader = Shader.Find("Sprite/" + atlasName);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilders the rect transfrom.
    /// </summary>
    /// <param name="layoutRoot">Layout root.</param>
    public void RebuilderRectTransfrom(RectTransform layoutRoot)
    {
        // Covers layoutRoot and its active descendants in this order: vertical groups that
        // force-expand height, horizontal groups that force-expand width, then every
        // ContentSizeFitter.
        VerticalLayoutGroup[] verticalLayouts = layoutRoot.GetComponentsInChildren<VerticalLayoutGroup>();
        if (null != verticalLayouts)
        {
            UnityEngine.UI.VerticalLayoutGroup layout;
            for (int i = 0, j = verticalLayouts.Length; i < j; i++)
            {
                layout = verticalLayouts[i];
                if (layout.childForceExpandHeight)
                {
                    // Rebuilds at once instead of waiting for the canvas update, so sizes are
                    // current when this returns.
                    UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(layout.GetComponent<RectTransform>());
                }
            }
        }

        HorizontalLayoutGroup[] horizontalLayouts = layoutRoot.GetComponentsInChildren<HorizontalLayoutGroup>();
        if(null != horizontalLayouts)
        {
            UnityEngine.UI.HorizontalLayoutGroup layout;
            for (int i = 0, j = horizontalLayouts.Length; i < j; i++)
            {
                layout = horizontalLayouts[i];
                if (layout.childForceExpandWidth)
                {
                    UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(layout.GetComponent<RectTransform>());
                }
            }
        }

        ContentSizeFitter[] contentSizeFitters = layoutRoot.GetComponentsInChildren<ContentSizeFitter>();
        if(null != contentSizeFitters)
        {
            foreach (ContentSizeFitter fitter in contentSizeFitters)
            {
                // Unlike the groups, fitters are rebuilt whatever their settings.
                UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(fitter.GetComponent<RectTransform>());
            }
        }
    }
}
