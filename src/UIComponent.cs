/*
 * Base for widget containers with a serialized depth and an atlas. Assigning a different depth
 * stores it and calls OnDepthChanged; assigning the same value skips the call.
 */
using UnityEngine;

public abstract class UIComponent : UIWidgetContainer {

    [SerializeField]
    [HideInInspector]
    protected int mDepth=0;

    public int depth
    {
        get
        {
            return mDepth;
        }
        set
        {
            if (mDepth == value) return;
            mDepth = value;
            OnDepthChanged();
        }
    }

    protected virtual void OnDepthChanged() { }

    public abstract UIAtlas atlas
    {
        get;
    }
}
