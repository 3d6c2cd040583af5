/*
 * Base MonoBehaviour for list cell templates: Awake calls Initialite, and OnDestroy calls
 * Terminate and then OnCellDestroyed. Setting data calls OnDataChange and setting selected calls
 * OnSelectChange, so subclasses only override these empty virtual hooks.
 */
using UnityEngine;

public class UITemplate : MonoBehaviour {
    [HideInInspector]
    public bool onDataChangeWhenSame = true;

    private object mData;

    private bool mSelected;

    void Awake() {
        Initialite();
    }

    void OnDestroy() {
        Terminate();
        OnCellDestroyed();
    }

    protected virtual void OnCellDestroyed() {

    }

    protected virtual void Initialite() {

    }

    protected virtual void Terminate() {

    }

    protected virtual void ButtonClickHandler(GameObject go) {

    }

    protected virtual void OnContentUpdate(UILoopDraggablePanel panel, GameObject go, object data) {
        // The data-carrying overload forwards to the two-argument one, so a subclass may override
        // either.
        OnContentUpdate(panel,go);
    }

    protected virtual void OnContentUpdate(UILoopDraggablePanel panel, GameObject go) {
    }

    protected virtual void OnContentSelected(UILoopDraggablePanel panel, GameObject go, bool isSelected) {
    }

    protected virtual void OnContentClick(UILoopDraggablePanel panel, GameObject go, GameObject target) {
    }

    protected virtual void HttpRequestEventHandler(BaseEvent e) {

    }

    public virtual object data {
        get {
            return this.mData;
        }
        set {
            // With the flag false, assigning the same object again skips OnDataChange; `==` on
            // object compares references. With the default true, every assignment fires the hook.
            if (!this.onDataChangeWhenSame && this.mData == value)
                return;

            this.mData = value;

            this.OnDataChange(value);
        }
    }

    public virtual bool selected {
        get {
            return this.mSelected;
        }
        set {
            // OnSelectChange fires only on an actual change, never when the same value is assigned
            // again.
            if (this.mSelected == value)
                return;

            this.mSelected = value;

            this.OnSelectChange(value);
        }
    }

    protected virtual void OnDataChange(object data) {

    }

    protected virtual void OnSelectChange(bool selected) {

    }

}
