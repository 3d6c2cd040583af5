/*
 * Exposes the static UIEventCenter API and a set of string event names to Lua scripts through
 * SLua. reg builds the UIEventCenter type table, attaches four static methods and thirty read-only
 * name properties, then creates the metatable with constructor as the factory. Each wrapper
 * follows the Lua C-function convention: it reads arguments by stack slot, calls into
 * UIEventCenter, pushes any result and returns how many values it pushed. Any .NET exception is
 * caught and raised as a Lua error through luaL_error, so a failure surfaces in the calling script
 * rather than crossing into native code.
 */
using SLua;
using LuaInterface;
using System;
using UnityEngine;
/// <summary>
/// Holds no state of its own; apart from the empty constructor every member is static, and the
/// class serves only as the holder of the callbacks that reg hands to Lua.
/// </summary>
public class Lua_UIEventCenter : LuaObject {
	public Lua_UIEventCenter() {
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute with the LuaCSFunction delegate type lets this static
	/// method be passed to the native Lua runtime as a C function pointer, which ahead-of-time
	/// platforms require; every wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// A fresh UIEventCenter is pushed as the single return value, hence return 1.
			UIEventCenter o=new UIEventCenter();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// In standard Lua, luaL_error raises the error and does not return normally, so the
			// return 0 after it only satisfies the method's int return type.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddEventListener_s(IntPtr l) {
		try {
			System.String a1;
			// With no self argument, arguments start at slot 1, which holds the event name, as in
			// the Lua call UIEventCenter.AddEventListener(name, fn).
			checkType(l,1,out a1);
			UIEventCenter.EventHandler a2;
			// Slot 2 must hold a Lua function; checkDelegate wraps it as a
			// UIEventCenter.EventHandler so C# can call back into the script.
			LuaDelegation.checkDelegate(l,2,out a2);
			UIEventCenter.AddEventListener(a1,a2);
			// Nothing is pushed, so Lua sees no return values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveEventListener_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UIEventCenter.EventHandler a2;
			// Removal uses the same checkDelegate conversion as AddEventListener_s, so it finds
			// the registered handler only if checkDelegate yields an equal delegate for the same
			// Lua function.
			LuaDelegation.checkDelegate(l,2,out a2);
			UIEventCenter.RemoveEventListener(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DispatchEvent_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			UnityEngine.GameObject a2;
			// Slot 2 is read as a UnityEngine.GameObject and handed with the name to
			// DispatchEvent; for example UIEventCenter.DispatchEvent(UIEventCenter.KAEL_MOVE, go)
			// dispatches the name kael_move.
			checkType(l,2,out a2);
			UIEventCenter.DispatchEvent(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Destroy_s(IntPtr l) {
		try {
			// Takes no arguments, so the stack is never read, and pushes nothing.
			UIEventCenter.Destroy();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_ENABLE(IntPtr l) {
		try {
			// Each name getter pushes one constant string and returns 1; the value is the literal
			// written in the getter, not something derived from the property name, so scripts
			// should read the property instead of spelling the string themselves.
			pushValue(l,"main_drag_enable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_CITY_LOAD_COMPLETE(IntPtr l) {
		try {
			pushValue(l,"main_city_load_complete");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_DISABLE(IntPtr l) {
		try {
			pushValue(l,"main_drag_disable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_CLICK_DISABLE(IntPtr l) {
		try {
			pushValue(l,"main_click_disable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_CLICK_ENABLE(IntPtr l) {
		try {
			pushValue(l,"main_click_enable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUILD_DRAG_DISABLE(IntPtr l) {
		try {
			pushValue(l,"build_drag_disable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUILD_DRAG_ENABLE(IntPtr l) {
		try {
			pushValue(l,"build_drag_enable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUILD_CLICK_DISABLE(IntPtr l) {
		try {
			pushValue(l,"build_click_disable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BUILD_CLICK_ENABLE(IntPtr l) {
		try {
			pushValue(l,"build_click_enable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_INTERACTIVE_MOUSE_DOWN(IntPtr l) {
		try {
			// Listeners and dispatchers agree on this event only through the exact literal pushed
			// here, so changing it changes the name Lua code registers under.
			pushValue(l,"main_drag_interactive_mouse_dwon");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_INTERACTIVE_MOUSE_UP(IntPtr l) {
		try {
			pushValue(l,"main_drag_interactive_mouse_up");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_INTERACTIVE_MOUSE_DRAG(IntPtr l) {
		try {
			pushValue(l,"main_drag_interactive_mouse_drag");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_ROLL_UP(IntPtr l) {
		try {
			pushValue(l,"main_drag_roll_up");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_ROLL_DOWN(IntPtr l) {
		try {
			pushValue(l,"main_drag_roll_down");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_ROLL_UP_HALF(IntPtr l) {
		try {
			pushValue(l,"main_drag_roll_up_half");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_ROLL_DOWN_HALF(IntPtr l) {
		try {
			pushValue(l,"main_drag_roll_down_half");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAIN_DRAG_ROLL_DONE(IntPtr l) {
		try {
			pushValue(l,"main_drag_roll_done");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_KAEL_MOVE(IntPtr l) {
		try {
			// Lua reading UIEventCenter.KAEL_MOVE receives the string pushed here, which is the
			// same value a dispatch call must pass as its first argument.
			pushValue(l,"kael_move");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_KAEL_STOP(IntPtr l) {
		try {
			pushValue(l,"kael_stop");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_KAEL_DATA_CHANGE(IntPtr l) {
		try {
			pushValue(l,"kael_data_change");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_KAEL_SAVE_STATUS(IntPtr l) {
		try {
			// Lua reading UIEventCenter.KAEL_SAVE_STATUS receives kael_save_pos, the literal
			// pushed here.
			pushValue(l,"kael_save_pos");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTORS_STOP(IntPtr l) {
		try {
			pushValue(l,"actors_stop");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTORS_START(IntPtr l) {
		try {
			pushValue(l,"actors_start");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTORS_CLOSE_MASK(IntPtr l) {
		try {
			pushValue(l,"actors_close_mask");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTORS_SKILL_CAST(IntPtr l) {
		try {
			pushValue(l,"actors_skill_cast");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTORS_LOADING_CAST(IntPtr l) {
		try {
			// Lua reading UIEventCenter.ACTORS_LOADING_CAST receives loading_cast, the literal
			// pushed here.
			pushValue(l,"loading_cast");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FIGHT_CAST(IntPtr l) {
		try {
			pushValue(l,"fight_cast");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_USER_LOAD_OVER(IntPtr l) {
		try {
			pushValue(l,"user_load_over");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_GAME_PAUSE(IntPtr l) {
		try {
			// Like the other getters, the push happens on every read; the string is not cached in
			// the Lua table.
			pushValue(l,"game_pause");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CAMPAIGN_SOUL_ENABLE(IntPtr l) {
		try {
			pushValue(l,"campaign_soul_enable");
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table for UIEventCenter on the Lua stack; every addMember call
		// below attaches to it, so this call must come first.
		getTypeTable(l,"UIEventCenter");
		// Function members given without a name take their Lua name from the method name, with the
		// _s suffix marking them static and being dropped, so Lua calls
		// UIEventCenter.AddEventListener.
		addMember(l,AddEventListener_s);
		addMember(l,RemoveEventListener_s);
		addMember(l,DispatchEvent_s);
		addMember(l,Destroy_s);
		// The arguments are the Lua name, the getter, the setter and the instance flag; null
		// leaves the property without a setter and false registers it on the type instead of on
		// instances.
		addMember(l,"MAIN_DRAG_ENABLE",get_MAIN_DRAG_ENABLE,null,false);
		addMember(l,"MAIN_CITY_LOAD_COMPLETE",get_MAIN_CITY_LOAD_COMPLETE,null,false);
		addMember(l,"MAIN_DRAG_DISABLE",get_MAIN_DRAG_DISABLE,null,false);
		addMember(l,"MAIN_CLICK_DISABLE",get_MAIN_CLICK_DISABLE,null,false);
		addMember(l,"MAIN_CLICK_ENABLE",get_MAIN_CLICK_ENABLE,null,false);
		addMember(l,"BUILD_DRAG_DISABLE",get_BUILD_DRAG_DISABLE,null,false);
		addMember(l,"BUILD_DRAG_ENABLE",get_BUILD_DRAG_ENABLE,null,false);
		addMember(l,"BUILD_CLICK_DISABLE",get_BUILD_CLICK_DISABLE,null,false);
		addMember(l,"BUILD_CLICK_ENABLE",get_BUILD_CLICK_ENABLE,null,false);
		addMember(l,"MAIN_DRAG_INTERACTIVE_MOUSE_DOWN",get_MAIN_DRAG_INTERACTIVE_MOUSE_DOWN,null,false);
		addMember(l,"MAIN_DRAG_INTERACTIVE_MOUSE_UP",get_MAIN_DRAG_INTERACTIVE_MOUSE_UP,null,false);
		addMember(l,"MAIN_DRAG_INTERACTIVE_MOUSE_DRAG",get_MAIN_DRAG_INTERACTIVE_MOUSE_DRAG,null,false);
		addMember(l,"MAIN_DRAG_ROLL_UP",get_MAIN_DRAG_ROLL_UP,null,false);
		addMember(l,"MAIN_DRAG_ROLL_DOWN",get_MAIN_DRAG_ROLL_DOWN,null,false);
		addMember(l,"MAIN_DRAG_ROLL_UP_HALF",get_MAIN_DRAG_ROLL_UP_HALF,null,false);
		addMember(l,"MAIN_DRAG_ROLL_DOWN_HALF",get_MAIN_DRAG_ROLL_DOWN_HALF,null,false);
		addMember(l,"MAIN_DRAG_ROLL_DONE",get_MAIN_DRAG_ROLL_DONE,null,false);
		addMember(l,"KAEL_MOVE",get_KAEL_MOVE,null,false);
		addMember(l,"KAEL_STOP",get_KAEL_STOP,null,false);
		addMember(l,"KAEL_DATA_CHANGE",get_KAEL_DATA_CHANGE,null,false);
		addMember(l,"KAEL_SAVE_STATUS",get_KAEL_SAVE_STATUS,null,false);
		addMember(l,"ACTORS_STOP",get_ACTORS_STOP,null,false);
		addMember(l,"ACTORS_START",get_ACTORS_START,null,false);
		addMember(l,"ACTORS_CLOSE_MASK",get_ACTORS_CLOSE_MASK,null,false);
		addMember(l,"ACTORS_SKILL_CAST",get_ACTORS_SKILL_CAST,null,false);
		addMember(l,"ACTORS_LOADING_CAST",get_ACTORS_LOADING_CAST,null,false);
		addMember(l,"FIGHT_CAST",get_FIGHT_CAST,null,false);
		addMember(l,"USER_LOAD_OVER",get_USER_LOAD_OVER,null,false);
		addMember(l,"GAME_PAUSE",get_GAME_PAUSE,null,false);
		// The last property entry; the count of name properties here must match the getters above,
		// since an unregistered getter is never reachable from Lua.
		addMember(l,"CAMPAIGN_SOUL_ENABLE",get_CAMPAIGN_SOUL_ENABLE,null,false);
		// createTypeMetatable finishes registration: it binds constructor for calls like
		// UIEventCenter() from Lua and ties the table to typeof(UIEventCenter), so it must run
		// after every addMember.
		createTypeMetatable(l,constructor, typeof(UIEventCenter));
	}
}
