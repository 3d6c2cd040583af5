/*
 * A global event bus keyed by string. A static dictionary maps each event name to a list of
 * handlers that take a GameObject. Adding a handler creates the list on first use and ignores a
 * handler already in it. Removing without a handler drops every listener for that name. Dispatch
 * calls the handlers in the order they were added, and it does nothing for a name with no entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEventCenter
{
    public delegate void EventHandler(GameObject go);

    /// <summary>
    /// This is shared by the whole program and keeps its handlers until they are removed or Destroy
    /// clears them.
    /// </summary>
    private static Dictionary<string, List<EventHandler>> EventM = new Dictionary<string, List<EventHandler>>();

    #region 主界面的事件---

    /// <summary>
    /// Events match by exact string value, so listeners and dispatchers should use these constants
    /// rather than literals.
    /// </summary>
    public const string MAIN_DRAG_ENABLE = "main_drag_enable";//拖拽可以

    public const string MAIN_CITY_LOAD_COMPLETE = "main_city_load_complete";//主场景加载完毕

    public const string MAIN_DRAG_DISABLE = "main_drag_disable";//拖拽不可以

    public const string MAIN_CLICK_DISABLE = "main_click_disable";//点击不可以

    public const string MAIN_CLICK_ENABLE = "main_click_enable";//点击可以

    public const string BUILD_DRAG_DISABLE = "build_drag_disable";//建筑拖拽不可以

    public const string BUILD_DRAG_ENABLE = "build_drag_enable";//建筑拖拽可以

    public const string BUILD_CLICK_DISABLE = "build_click_disable";//建筑点击不可以

    public const string BUILD_CLICK_ENABLE = "build_click_enable";//建筑点击可以

    public const string MAIN_DRAG_INTERACTIVE_MOUSE_DOWN = "main_drag_interactive_mouse_dwon";//可交互拖拽MouseDown

    public const string MAIN_DRAG_INTERACTIVE_MOUSE_UP = "main_drag_interactive_mouse_up";//可交互拖拽MouseUp

    public const string MAIN_DRAG_INTERACTIVE_MOUSE_DRAG = "main_drag_interactive_mouse_drag";//可交互拖拽MouseDrag

    public const string MAIN_DRAG_ROLL_UP = "main_drag_roll_up";//向上展开

    public const string MAIN_DRAG_ROLL_DOWN = "main_drag_roll_down";//向下展开

    public const string MAIN_DRAG_ROLL_UP_HALF = "main_drag_roll_up_half";//恢复展开

    public const string MAIN_DRAG_ROLL_DOWN_HALF = "main_drag_roll_down_half";//恢复展开

    public const string MAIN_DRAG_ROLL_DONE = "main_drag_roll_done";//恢复展开

    #endregion

    #region 行走的角色事件----

    public const string KAEL_MOVE = "kael_move";

    public const string KAEL_STOP = "kael_stop";

    public const string KAEL_DATA_CHANGE = "kael_data_change";

    /// <summary>
    /// Registering under this constant uses its string value "kael_save_pos", and matching goes by
    /// that value only.
    /// </summary>
    public const string KAEL_SAVE_STATUS = "kael_save_pos";

    #endregion

    public const string ACTORS_STOP = "actors_stop";

    public const string ACTORS_START = "actors_start";

    public const string ACTORS_CLOSE_MASK = "actors_close_mask";

   

    public const string ACTORS_SKILL_CAST = "actors_skill_cast";

    public const string ACTORS_LOADING_CAST = "loading_cast";

    public const string FIGHT_CAST = "fight_cast";

    public const string USER_LOAD_OVER = "user_load_over";

    public const string GAME_PAUSE = "game_pause";

    public const string CAMPAIGN_SOUL_ENABLE = "campaign_soul_enable";

    
    public static void AddEventListener(string name, EventHandler callBack)
    {

        List<EventHandler> e;
        if (EventM.TryGetValue(name, out e))
        {
            // Delegate equality compares target and method, so a new delegate wrapping the same
            // method on the same object counts as already added.
            if (e.IndexOf(callBack) < 0)
            {
                e.Add(callBack);
            }
        }
        else
        {
            e = new List<EventHandler>();
            e.Add(callBack);
            EventM.Add(name, e);
        }

    }

    public static void RemoveEventListener(string name,EventHandler callBack = null)
    {
        if (callBack == null)
        {
            EventM.Remove (name);
        }
        else
        {
            List<EventHandler> e;
            if (EventM.TryGetValue (name, out e))
            {
                // The list stays in the dictionary even when it becomes empty, and dispatching
                // that name then calls nothing.
                e.Remove(callBack);
            }
        }
    }
    
    /// <summary>
    /// When go is omitted every handler receives null. A handler that throws stops the handlers
    /// after it from running.
    /// </summary>
    public static void DispatchEvent(string name, GameObject go = null)
    {
                
        List<EventHandler> e;
        if (EventM.TryGetValue(name, out e))
        {
            // A handler may add or remove a listener for the same name during dispatch; a copy of
            // the list is enumerated so the loop is not disturbed.
            foreach (EventHandler handler in e.ToArray())
            {
                handler(go);
            }            
        }        

    }

    public static void Destroy()
    {
        // Every name and every handler list is dropped, so listeners have to register again before
        // any dispatch reaches them.
        EventM.Clear();
    }
}
