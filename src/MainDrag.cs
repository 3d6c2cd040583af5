/*
 * Scrolls the main scene object up and down with the pointer, and keeps it coasting with decaying
 * speed between two symmetric y bounds. Pointer input comes either from Unity's collider mouse
 * callbacks or from UIEventCenter events, and both paths share the same down, drag and up
 * handlers. Roll events set a speed directly and report main_drag_roll_done once the motion stops.
 * Awake sizes the model camera, derives the bounds, registers listeners, and starts the main music
 * and the chat client; OnDestroy undoes the listeners and the music.
 */
using System;
using UnityEngine;

public class MainDrag : MonoBehaviour
{
    private enum Direction
    {
        UP,
        DOWN
    }

    /// <summary>
    /// Direction of the last nonzero move, used to choose which bound to snap to.
    /// </summary>
    private MainDrag.Direction dirc;

    private Vector3 oldPos;

    private float deltTime;

    private float deltDistance;

    /// <summary>
    /// Vertical speed in world units per second, positive upward; LateUpdate decays it and applies
    /// it every frame.
    /// </summary>
    private float speed;

    /// <summary>
    /// Amount taken off the speed each frame.
    /// </summary>
    private float damp = 0.1f;

    /// <summary>
    /// Cleared by main_drag_disable. A mouse-up while disabled turns it back on, so one disable
    /// lasts until the next release.
    /// </summary>
    private bool mouseEnable = true;

    private float maxSpeed = 30f;

    /// <summary>
    /// Largest absolute y the object may reach; Awake replaces this value.
    /// </summary>
    private float boundY = 2.5f;

    public GameObject mainMusic;

    public bool isDrag;

    /// <summary>
    /// Blocks only the collider mouse callbacks; the interactive events still work.
    /// </summary>
    private bool ClickClose;

    public bool AEnable
    {
        get
        {
            return this.mouseEnable;
        }
        set
        {
            this.mouseEnable = value;
        }
    }

    private Camera modelCamera
    {
        get
        {
            if (MainUI.instance)
            {
                return MainUI.instance.modelCamera;
            }
            return null;
        }
    }

    private void Awake()
    {
        // For example, a 1920 by 1080 screen gives 1080*5/1920 = 2.8125, so boundY is 6.65 -
        // 2.8125 = 3.8375. This needs MainUI.instance to exist already.
        this.modelCamera.orthographicSize = (float)Screen.height * 5f / (float)Screen.width;
        this.boundY = 6.65f - this.modelCamera.orthographicSize;
        UIEventCenter.AddEventListener("main_drag_disable", new UIEventCenter.EventHandler(this.MainDragDisable));
        UIEventCenter.AddEventListener("main_drag_enable", new UIEventCenter.EventHandler(this.MainDragEnable));
        UIEventCenter.AddEventListener("main_drag_interactive_mouse_dwon", new UIEventCenter.EventHandler(this.InterMouseDown));
        UIEventCenter.AddEventListener("main_drag_interactive_mouse_up", new UIEventCenter.EventHandler(this.InterMouseUp));
        UIEventCenter.AddEventListener("main_drag_interactive_mouse_drag", new UIEventCenter.EventHandler(this.InterMouseDrag));
        UIEventCenter.AddEventListener("main_drag_roll_up", new UIEventCenter.EventHandler(this.RollUp));
        UIEventCenter.AddEventListener("main_drag_roll_down", new UIEventCenter.EventHandler(this.RollDown));
        UIEventCenter.AddEventListener("main_drag_roll_up_half", new UIEventCenter.EventHandler(this.RollUpHalf));
        UIEventCenter.AddEventListener("main_drag_roll_down_half", new UIEventCenter.EventHandler(this.RollDownHalf));
        UIEventCenter.AddEventListener("main_click_enable", new UIEventCenter.EventHandler(this.ClickEnable));
        UIEventCenter.AddEventListener("main_click_disable", new UIEventCenter.EventHandler(this.ClickDisable));
        dataCache.Instance.closeLoginMusic();
        this.mainMusic = dataCache.Instance.generMusicObj("music/main", "musicmain", 1);
        ChatClient.Instance.init(Global.SERVERDATA.chatHost, Global.SERVERDATA.chatPort);
        // The object starts at the lower bound.
        this.SetBounds(MainDrag.Direction.DOWN);
    }

    public void ClickEnable(GameObject go)
    {
        this.ClickClose = false;
    }

    public void ClickDisable(GameObject go)
    {
        this.ClickClose = true;
    }

    /// <summary>
    /// Roll events set a speed and isDrag, so MoveDelta can report main_drag_roll_done when the
    /// motion ends.
    /// </summary>
    public void RollUp(GameObject go)
    {
        this.speed = -15f;
        this.isDrag = true;
    }

    public void RollDown(GameObject go)
    {
        this.speed = 15f;
        this.isDrag = true;
    }

    public void RollUpHalf(GameObject go)
    {
        this.speed = -6f;
        this.isDrag = true;
    }

    public void RollDownHalf(GameObject go)
    {
        this.speed = 6f;
        this.isDrag = true;
    }

    private void OnDestroy()
    {
        // Removes each listener added in Awake and destroys the music object.
        UIEventCenter.RemoveEventListener("main_drag_disable", new UIEventCenter.EventHandler(this.MainDragDisable));
        UIEventCenter.RemoveEventListener("main_drag_enable", new UIEventCenter.EventHandler(this.MainDragEnable));
        UIEventCenter.RemoveEventListener("main_drag_interactive_mouse_dwon", new UIEventCenter.EventHandler(this.InterMouseDown));
        UIEventCenter.RemoveEventListener("main_drag_interactive_mouse_up", new UIEventCenter.EventHandler(this.InterMouseUp));
        UIEventCenter.RemoveEventListener("main_drag_interactive_mouse_drag", new UIEventCenter.EventHandler(this.InterMouseDrag));
        UIEventCenter.RemoveEventListener("main_drag_roll_up", new UIEventCenter.EventHandler(this.RollUp));
        UIEventCenter.RemoveEventListener("main_drag_roll_down", new UIEventCenter.EventHandler(this.RollDown));
        UIEventCenter.RemoveEventListener("main_drag_roll_up_half", new UIEventCenter.EventHandler(this.RollUpHalf));
        UIEventCenter.RemoveEventListener("main_drag_roll_down_half", new UIEventCenter.EventHandler(this.RollDownHalf));
        UIEventCenter.RemoveEventListener("main_click_enable", new UIEventCenter.EventHandler(this.ClickEnable));
        UIEventCenter.RemoveEventListener("main_click_disable", new UIEventCenter.EventHandler(this.ClickDisable));
        if (this.mainMusic != null)
        {
            UnityEngine.Object.Destroy(this.mainMusic);
        }
    }

    private void LateUpdate()
    {
        // Speed moves toward zero by damp each frame and snaps to zero below damp, so 15 takes
        // about 150 frames to stop. The move still runs at zero speed so that MoveDelta can finish
        // a roll.
        if (Mathf.Abs(this.speed) < this.damp)
        {
            this.speed = 0f;
        }
        if (this.speed > 0f)
        {
            this.speed -= this.damp;
        }
        else if (this.speed < 0f)
        {
            this.speed += this.damp;
        }
        this.MoveDelta(new Vector3(0f, this.speed * Time.deltaTime, 0f));
    }

    private void OnMouseDown()
    {
        if (this.ClickClose)
        {
            return;
        }
        this.InterMouseDown(null);
    }

    private void OnMouseUp()
    {
        if (this.ClickClose)
        {
            return;
        }
        this.InterMouseUp(null);
    }

    private void OnMouseDrag()
    {
        if (this.ClickClose)
        {
            return;
        }
        this.InterMouseDrag(null);
    }

    public void InterMouseDown(GameObject go = null)
    {
        if (!this.mouseEnable)
        {
            return;
        }
        // Pressing stops any coasting, and the start y and time are kept for working out the
        // release speed.
        this.speed = 0f;
        this.oldPos = this.modelCamera.ScreenToWorldPoint(Input.mousePosition);
        this.deltTime = Time.time;
        this.deltDistance = this.oldPos.y;
    }

    public void InterMouseUp(GameObject go = null)
    {
        if (!this.mouseEnable)
        {
            // A release while disabled re-enables input and skips the flick.
            this.AEnable = true;
            return;
        }
        this.deltTime = Time.time - this.deltTime;
        this.deltDistance = this.modelCamera.ScreenToWorldPoint(Input.mousePosition).y - this.deltDistance;
        // For example, 1.2 units in 0.05 s gives a speed of 24. Past 30 in either direction, the
        // object snaps to that end and the speed is clamped.
        this.speed = (this.deltTime > 0f) ? (this.deltDistance / this.deltTime) : 0f;
        if (this.speed > this.maxSpeed)
        {
            this.SetBounds(MainDrag.Direction.UP);
            this.speed = this.maxSpeed;
        }
        if (this.speed < -this.maxSpeed)
        {
            this.SetBounds(MainDrag.Direction.DOWN);
            this.speed = -this.maxSpeed;
        }
    }

    public void InterMouseDrag(GameObject go = null)
    {
        if (!this.mouseEnable)
        {
            return;
        }
        if (this.modelCamera == null)
        {
            return;
        }
        Vector3 vector = this.modelCamera.ScreenToWorldPoint(Input.mousePosition);
        // Only the change in y since the last drag frame moves the object. oldPos is then
        // advanced, so each frame applies just its own step.
        Vector3 delta = vector - this.oldPos;
        if (delta.y == 0f)
        {
            return;
        }
        delta.x = 0f;
        delta.z = 0f;
        this.MoveDelta(delta);
        this.oldPos = vector;
    }

    private bool CheckBounds(Vector3 pos)
    {
        // Symmetric about y 0: any position whose absolute y is at or beyond boundY counts as out.
        return Mathf.Abs(pos.y) >= this.boundY;
    }

    private void SetBounds(MainDrag.Direction dir)
    {
        // UP places the object at +boundY and DOWN at -boundY, keeping x and z.
        base.transform.position = new Vector3(base.transform.position.x, (float)((dir != MainDrag.Direction.UP) ? (-(float)this.boundY) : this.boundY), base.transform.position.z);
    }

    private void MoveDelta(Vector3 delta)
    {
        // Zero movement means coasting is over, so a roll in progress finishes here and
        // main_drag_roll_done fires once.
        if (delta.y == 0f)
        {
            if (this.isDrag)
            {
                this.isDrag = false;
                UIEventCenter.DispatchEvent("main_drag_roll_done", null);
            }
            return;
        }
        // Every move is halved; for example, speed 15 over 0.02 s gives 0.3 and moves the object
        // 0.15.
        delta /= 2f;
        this.dirc = ((delta.y <= 0f) ? MainDrag.Direction.DOWN : MainDrag.Direction.UP);
        Vector3 vector = base.transform.position + delta;
        // A step that would reach a bound snaps to that bound and stops, instead of moving past
        // it.
        if (this.CheckBounds(vector))
        {
            this.SetBounds(this.dirc);
            this.speed = 0f;
            return;
        }
        base.transform.position += delta;
    }

    private void MainDragEnable(GameObject go)
    {
        this.AEnable = true;
    }

    private void MainDragDisable(GameObject go)
    {
        this.AEnable = false;
    }

    private void setEnable(bool enable)
    {
    }
}
