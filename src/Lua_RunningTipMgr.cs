/*
 * Exposes RunningTipMgr to Lua through SLua: each wrapper reads its arguments off the Lua stack,
 * calls the matching RunningTipMgr member, pushes any result, and returns how many values it
 * pushed. reg builds the type table, attaches the wrappers and the atlas and panel properties, and
 * links the type to MonoBehaviour so inherited members resolve in Lua.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_RunningTipMgr : LuaObject
{
	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int AddElems (IntPtr l)
	{
		try {
			// checkSelf takes the RunningTipMgr from slot 1, so Lua must call this with colon
			// syntax or pass the object first; the real arguments then begin at slot 2.
			RunningTipMgr self = (RunningTipMgr)checkSelf (l);
			List<string> strs;
			checkType<List<string>> (l, 2, out strs);
			GameObject tip;
			checkType<GameObject> (l, 3, out tip);
			int moveTime;
			checkType (l, 4, out moveTime);
			bool isAwake;
			checkType (l, 5, out isAwake);
			self.AddElems (strs, tip, moveTime, isAwake);
			return 0;
		} catch (Exception e) {
			// luaL_error raises the error inside Lua and does not return normally, so the return
			// after it only satisfies the C# signature; the message carries the full exception
			// text, stack trace included.
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int AddElem (IntPtr l)
	{
		try {
			RunningTipMgr self = (RunningTipMgr)checkSelf (l);
			List<string> strs;
			checkType<List<string>> (l, 2, out strs);
			GameObject tip;
			checkType<GameObject> (l, 3, out tip);
			int moveTime;
			checkType (l, 4, out moveTime);
			bool isAwake;
			checkType (l, 5, out isAwake);
			// The enumerator is pushed back to Lua as it is; this wrapper neither starts nor
			// advances it.
			IEnumerator ret = self.AddElem (strs, tip, moveTime, isAwake);
			pushValue (l, ret);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int showFrom_s (IntPtr l)
	{
		try {
			int argc = LuaDLL.lua_gettop (l);
			// Overloads are told apart by argument count alone: three values select the
			// single-string form, four select the list form with the isAwake flag.
			if (argc == 3) {
				string str;
				checkType (l, 1, out str);
				GameObject go;
				checkType<GameObject> (l, 2, out go);
				int moveTime;
				checkType (l, 3, out moveTime);
				RunningTipMgr.showFrom (str, go, moveTime);
				return 0;
			} else if (argc == 4) {
				List<string> strs;
				checkType<List<string>> (l, 1, out strs);
				GameObject go;
				checkType<GameObject> (l, 2, out go);
				int moveTime;
				checkType (l, 3, out moveTime);
				bool isAwake;
				checkType (l, 4, out isAwake);
				RunningTipMgr.showFrom (strs, go, moveTime, isAwake);
				return 0;
			}
			// Any other count, for example two or five arguments, ends here with a Lua error.
			LuaDLL.luaL_error (l, "No matched override function to call");
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int stringToList_s (IntPtr l)
	{
		try {
			string val;
			checkType (l, 1, out val);
			char splitChar;
			checkType<char> (l, 2, out splitChar);
			List<string> ret = RunningTipMgr.stringToList (val, splitChar);
			pushValue (l, ret);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int get_atlas (IntPtr l)
	{
		try {
			RunningTipMgr self = (RunningTipMgr)checkSelf (l);
			pushValue (l, self.atlas);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int set_atlas (IntPtr l)
	{
		try {
			RunningTipMgr self = (RunningTipMgr)checkSelf (l);
			UIAtlas atlas;
			checkType<UIAtlas> (l, 2, out atlas);
			self.atlas = atlas;
			return 0;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[MonoPInvokeCallback (typeof(LuaCSFunction))]
	public static int get_panel (IntPtr l)
	{
		try {
			RunningTipMgr self = (RunningTipMgr)checkSelf (l);
			pushValue (l, self.panel);
			return 1;
		} catch (Exception e) {
			LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	public static void reg (IntPtr l)
	{
		getTypeTable (l, "RunningTipMgr");
		addMember (l, AddElems);
		addMember (l, AddElem);
		addMember (l, showFrom_s);
		addMember (l, stringToList_s);
		// The trailing true marks atlas as an instance property, readable and writable from Lua.
		addMember (l, "atlas", get_atlas, set_atlas, true);
		// A null setter makes panel read-only from Lua.
		addMember (l, "panel", get_panel, null, true);
		createTypeMetatable (l, null, typeof(RunningTipMgr), typeof(MonoBehaviour));
	}
}
