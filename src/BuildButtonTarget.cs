/*
 * Forwards Unity's mouse callbacks on this object's collider to assignable ClickEvent delegates,
 * each receiving this GameObject. Two flags gate every callback, and UIEventCenter events toggle
 * them: listeners are registered in Awake and removed in OnDestroy. A drag-disable lasts only
 * until the next release, which turns it back on.
 */
using UnityEngine;

public class BuildButtonTarget : MonoBehaviour
{
    public delegate void ClickEvent(GameObject go);


    public ClickEvent MouseOver;

    public ClickEvent MouseDown;

    public ClickEvent MouseUp;

    public ClickEvent MouseExit;

    public ClickEvent MouseDrag;

    /// <summary>
    /// True blocks every callback; only the build_click_enable event clears it.
    /// </summary>
    private bool ClickClose = false;

    void Awake()
    {
        UIEventCenter.AddEventListener("build_drag_disable", MainDragDisable);
        UIEventCenter.AddEventListener("build_drag_enable", MainDragEnable);
        UIEventCenter.AddEventListener("build_click_enable", ClickEnable);
        UIEventCenter.AddEventListener("build_click_disable", ClickDisable);
    }
    void OnDestroy()
    {
        UIEventCenter.RemoveEventListener("build_drag_disable", MainDragDisable);
        UIEventCenter.RemoveEventListener("build_drag_enable", MainDragEnable);
        UIEventCenter.RemoveEventListener("build_click_enable", ClickEnable);
        UIEventCenter.RemoveEventListener("build_click_disable", ClickDisable);
    }

    public void ClickEnable(GameObject go)
    {
        ClickClose = false;
    }

    public void ClickDisable(GameObject go)
    {
        ClickClose = true;
    }

    /// <summary>
    /// False blocks every callback; it is restored by build_drag_enable or by the next mouse up.
    /// </summary>
    private bool mouseEnable = true;
    private void MainDragEnable(GameObject go)
    {
        mouseEnable = true;
    }
    private void MainDragDisable(GameObject go)
    {
        mouseEnable = false;
    }

    /// <summary>
    /// The click flag is checked first, so while clicks are closed even a release leaves
    /// mouseEnable unchanged.
    /// </summary>
    void OnMouseDown()
    {
        if (ClickClose)
            return;
        if (!mouseEnable)
            return;
        if (MouseDown != null)
            MouseDown(gameObject);
    }
    void OnMouseUp()
    {
        if (ClickClose)
            return;
        // The release that ends a disabled gesture re-enables dragging but is itself not
        // forwarded.
        if (!mouseEnable)
        {
            mouseEnable = true;
            return;
        }
        if (MouseUp != null)
            MouseUp(gameObject);
    }
    void OnMouseOver()
    {
        if (ClickClose)
            return;

        if (!mouseEnable)
            return;

        if (MouseOver != null)
            MouseOver(gameObject);
    }

    void OnMouseDrag()
    {
        if (ClickClose)
            return;
        if (!mouseEnable)
            return;
        if (MouseDrag != null)
            MouseDrag(gameObject);
    }

    void OnMouseExit()
    {
        if (ClickClose)
            return;
        if (!mouseEnable)
            return;
        if (MouseExit != null)
            MouseExit(gameObject);
    }


}
