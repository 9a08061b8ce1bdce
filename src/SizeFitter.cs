/*
 * Lets callers mark the fitter's layout dirty, doing nothing while inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class SizeFitter : ContentSizeFitter {

    public void SetDirty() {
        if (!IsActive())
            return;
        base.SetDirty();
    }
}
