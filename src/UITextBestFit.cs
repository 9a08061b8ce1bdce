/*
 * Scales a Text's font size down from 48 when its string exceeds charecterLimit, or, with
 * fitWidth, repositions vertices against the rect's width.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class UITextBestFit : BaseMeshEffect {
    public int charecterLimit = 8;
    public bool fitWidth = false;
    private float currentWidth = 0f;
    private Text text;
    private RectTransform rectTransform;

    protected override void Awake() {
        rectTransform = GetComponent<RectTransform>();
        text = GetComponent<Text>();
    }

    private void Update() {
        if (fitWidth) {
            // A fresh VertexHelper holds no vertices, so this call only records the new width.
            if (currentWidth != rectTransform.rect.width) ModifyMesh(new VertexHelper());
            return;
        } else if (charecterLimit <= 7) {
            return;
        }

        if (text.text.Length > charecterLimit) {
            // Integer division: a limit of 8 and 12 characters gives 48 * 8 / 12 = 32.
            var fontsize = 48 * charecterLimit / text.text.Length;
            text.fontSize = fontsize;
        } else {
            text.fontSize = 48;
        }
    }

    public override void ModifyMesh(VertexHelper vh) {
        var verts = new List<UIVertex>();

        vh.GetUIVertexStream(verts);

        currentWidth = rectTransform.rect.width;

        int offset = 0;

        for (var i = 0; i < verts.Count; i++) {
            var uiVertex = verts[i];
            // Only vertices from index 314 with i divisible by 4 move; i = 320 with width 200
            // gives offset 1 and x = 176.
            if (i - 314 >= 0) {
                if (i % 4 == 0) {
                    offset = (i - 314) / 6;
                    uiVertex.position.x = ((int)rectTransform.rect.width + -25) + offset;
                }
            }
            verts[i] = uiVertex;
        }

        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
    }
}
