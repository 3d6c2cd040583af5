/// <summary>
/// Exposes the static members of UIManager to Lua scripts through SLua, with one C# entry point per
/// method or property. Each entry point reads its arguments from the Lua stack, calls the matching
/// UIManager member and pushes any result back. It returns how many values it pushed. Any exception
/// thrown while reading or calling is turned into a Lua error carrying the exception text, so Lua
/// code sees a script error rather than a crash. The reg method must run against a Lua state before
/// scripts can use the UIManager table. It adds every wrapper, attaches getter and setter pairs to
/// the property names and then builds the type metatable.
/// </summary>
public class Lua_UIManager : SLua.LuaObject {
	public Lua_UIManager() {
	}
	/// <summary>
	/// The attribute lets the function be handed to native Lua as a LuaCSFunction callback. The int
	/// it returns tells Lua how many values the function left on the stack: 1 here for the depth,
	/// and 0 for wrappers that return nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetNextDepth_s(System.IntPtr l) {
		// Every wrapper in this class has the same try/catch shape. Whatever UIManager or the
		// argument checks throw is caught and passed to luaL_error, and the full exception text
		// becomes the Lua error message.
		try {
			int ret = UIManager.GetNextDepth();
			pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OpenType_s(System.IntPtr l) {
		try {
			System.Type type;
			// Static wrappers have no receiver on the stack, so the first Lua argument sits at
			// index 1. checkType throws if the value there cannot be read as a Type, and the catch
			// below reports that.
			checkType(l, 1, out type);
			object ret = UIManager.OpenType(type);
			pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OpenWithType_s(System.IntPtr l) {
		try {
			System.Type type1;
			checkType(l, 1, out type1);
			System.Type type2;
			checkType(l, 2, out type2);
			object data;
			// The third argument is read as a plain object and handed on to OpenWithType without
			// any further conversion. Only the two Type arguments are converted to a specific
			// type.
			checkType<object>(l, 3, out data);
			object ret = UIManager.OpenWithType(type1, type2, data);
			pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int maskClickHandler_s(System.IntPtr l) {
		try {
			UnityEngine.GameObject go;
			checkType<UnityEngine.GameObject>(l, 1, out go);
			UIManager.maskClickHandler(go);
			// Nothing is pushed, so the Lua caller receives no return values.
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int PushPrevPanel_s(System.IntPtr l) {
		try {
			UIBase panel;
			// The panel comes from index 1 and the flag from index 2. Both are passed through to
			// PushPrevPanel in that order.
			checkType<UIBase>(l, 1, out panel);
			bool flag;
			checkType(l, 2, out flag);
			UIManager.PushPrevPanel(panel, flag);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getPreUI_s(System.IntPtr l) {
		try {
			UIBase ret = UIManager.getPreUI();
			// The cast to UnityEngine.Object makes pushValue use its Unity-object overload rather
			// than a generic one. The property getters for Root, Forward, the cameras and
			// maskLayer do the same.
			pushValue(l, (UnityEngine.Object)ret);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Close_s(System.IntPtr l) {
		try {
			// lua_gettop gives the number of arguments Lua passed, and that count picks which
			// Close overload to call. For example, a Lua call Close(panel, true) gives argc 2, so
			// the second branch runs and calls Close(panel, flag1).
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			if (argc == 1) {
				UIBase panel;
				checkType<UIBase>(l, 1, out panel);
				UIManager.Close(panel);
				return 0;
			}
			else if (argc == 2) {
				UIBase panel;
				checkType<UIBase>(l, 1, out panel);
				bool flag1;
				checkType(l, 2, out flag1);
				UIManager.Close(panel, flag1);
				return 0;
			}
			else if (argc == 3) {
				UIBase panel;
				checkType<UIBase>(l, 1, out panel);
				bool flag1;
				checkType(l, 2, out flag1);
				bool flag2;
				checkType(l, 3, out flag2);
				UIManager.Close(panel, flag1, flag2);
				return 0;
			}
			// Any other count, including zero arguments or more than three, matches no branch and
			// is reported to Lua as an error.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int mainbgHandler_s(System.IntPtr l) {
		try {
			UIManager.mainbgHandler();
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CloseToMain_s(System.IntPtr l) {
		try {
			int value;
			// The integer argument is read from index 1 and passed straight to CloseToMain.
			checkType(l, 1, out value);
			UIManager.CloseToMain(value);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CloseAll_s(System.IntPtr l) {
		try {
			bool flag1;
			checkType(l, 1, out flag1);
			bool flag2;
			checkType(l, 2, out flag2);
			// Both booleans must be supplied, because each checkType call reads a fixed stack
			// index.
			UIManager.CloseAll(flag1, flag2);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ReOpenAll_s(System.IntPtr l) {
		try {
			UIManager.ReOpenAll();
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ReOpenBack_s(System.IntPtr l) {
		try {
			int value;
			checkType(l, 1, out value);
			UIManager.ReOpenBack(value);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ReOpenForward_s(System.IntPtr l) {
		try {
			int value;
			checkType(l, 1, out value);
			UIManager.ReOpenForward(value);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int BringToTop_s(System.IntPtr l) {
		try {
			UIBase panel;
			checkType<UIBase>(l, 1, out panel);
			UIManager.BringToTop(panel);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int SetMaskLayerDepth_s(System.IntPtr l) {
		try {
			int depth;
			checkType(l, 1, out depth);
			bool flag1;
			checkType(l, 2, out flag1);
			bool flag2;
			checkType(l, 3, out flag2);
			// Arguments are read in stack order as depth, then first flag, then second flag,
			// matching the parameter order of SetMaskLayerDepth.
			UIManager.SetMaskLayerDepth(depth, flag1, flag2);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int RemoveBefore_s(System.IntPtr l) {
		try {
			UIManager.RemoveBefore();
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Lock_s(System.IntPtr l) {
		try {
			Callback callback;
			// checkDelegate turns the Lua value at index 1 into a Callback delegate, so
			// UIManager.Lock can later invoke a Lua function as if it were C#.
			SLua.LuaDelegation.checkDelegate(l, 1, out callback);
			UIManager.Lock(callback);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Unlock_s(System.IntPtr l) {
		try {
			UIManager.Unlock();
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int IsLocked_s(System.IntPtr l) {
		try {
			// The boolean result is pushed as a single Lua value, so the function returns 1.
			bool ret = UIManager.IsLocked();
			pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ToggleUICamera_s(System.IntPtr l) {
		try {
			bool flag;
			checkType(l, 1, out flag);
			UIManager.ToggleUICamera(flag);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int RefreshUICamera_s(System.IntPtr l) {
		try {
			UIManager.RefreshUICamera();
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_UI_MAX_DEPTH(System.IntPtr l) {
		try {
			pushValue(l, UIManager.UI_MAX_DEPTH);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Root(System.IntPtr l) {
		try {
			pushValue(l, (UnityEngine.Object)UIManager.Root);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Root(System.IntPtr l) {
		try {
			UnityEngine.GameObject v;
			// Property setters read the new value from index 2, not 1, since index 1 holds the
			// table being assigned into. The same layout applies to every set_ wrapper below.
			checkType<UnityEngine.GameObject>(l, 2, out v);
			UIManager.Root = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Forward(System.IntPtr l) {
		try {
			pushValue(l, (UnityEngine.Object)UIManager.Forward);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Forward(System.IntPtr l) {
		try {
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l, 2, out v);
			UIManager.Forward = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_RootCamera(System.IntPtr l) {
		try {
			pushValue(l, (UnityEngine.Object)UIManager.RootCamera);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_RootCamera(System.IntPtr l) {
		try {
			UICamera v;
			checkType<UICamera>(l, 2, out v);
			UIManager.RootCamera = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ForwardCamera(System.IntPtr l) {
		try {
			pushValue(l, (UnityEngine.Object)UIManager.ForwardCamera);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ForwardCamera(System.IntPtr l) {
		try {
			UICamera v;
			checkType<UICamera>(l, 2, out v);
			UIManager.ForwardCamera = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_maskLayer(System.IntPtr l) {
		try {
			pushValue(l, (UnityEngine.Object)UIManager.maskLayer);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_maskLayer(System.IntPtr l) {
		try {
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l, 2, out v);
			UIManager.maskLayer = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_UIBaseList(System.IntPtr l) {
		try {
			// The cast to object hands the list to pushValue as a general object, so Lua receives
			// the List itself rather than a copy converted into a Lua table.
			pushValue(l, (object)UIManager.UIBaseList);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_UIBaseList(System.IntPtr l) {
		try {
			System.Collections.Generic.List<UIBase> v;
			// Assigning from Lua replaces the whole list reference held by UIManager, instead of
			// changing the existing list's contents.
			checkType<System.Collections.Generic.List<UIBase>>(l, 2, out v);
			UIManager.UIBaseList = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_UIBaseTypeList(System.IntPtr l) {
		try {
			pushValue(l, (object)UIManager.UIBaseTypeList);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_UIBaseTypeList(System.IntPtr l) {
		try {
			System.Collections.Generic.List<System.Type> v;
			checkType<System.Collections.Generic.List<System.Type>>(l, 2, out v);
			UIManager.UIBaseTypeList = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_skipAnim(System.IntPtr l) {
		try {
			pushValue(l, UIManager.skipAnim);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_skipAnim(System.IntPtr l) {
		try {
			bool v;
			checkType(l, 2, out v);
			// Any value that checkType accepts as a bool is stored directly, with no further
			// check.
			UIManager.skipAnim = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_setCount(System.IntPtr l) {
		try {
			pushValue(l, UIManager.setCount);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_setCount(System.IntPtr l) {
		try {
			int v;
			checkType(l, 2, out v);
			UIManager.setCount = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_mainwidth(System.IntPtr l) {
		try {
			// mainwidth and mainheight have getters only. reg registers both with a null setter,
			// so Lua can read them but not assign them.
			pushValue(l, UIManager.mainwidth);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_mainheight(System.IntPtr l) {
		try {
			pushValue(l, UIManager.mainheight);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		// getTypeTable opens the type table named UIManager. All the addMember calls below fill
		// it, and createTypeMetatable finishes it, so it has to stay last.
		getTypeTable(l, "UIManager");
		// Method wrappers are added by delegate alone. The name Lua sees comes from the
		// registration helper, not from a string in this code.
		addMember(l, GetNextDepth_s);
		addMember(l, OpenType_s);
		addMember(l, OpenWithType_s);
		addMember(l, maskClickHandler_s);
		addMember(l, PushPrevPanel_s);
		addMember(l, getPreUI_s);
		addMember(l, Close_s);
		addMember(l, mainbgHandler_s);
		addMember(l, CloseToMain_s);
		addMember(l, CloseAll_s);
		addMember(l, ReOpenAll_s);
		addMember(l, ReOpenBack_s);
		addMember(l, ReOpenForward_s);
		addMember(l, BringToTop_s);
		addMember(l, SetMaskLayerDepth_s);
		addMember(l, RemoveBefore_s);
		addMember(l, Lock_s);
		addMember(l, Unlock_s);
		addMember(l, IsLocked_s);
		addMember(l, ToggleUICamera_s);
		addMember(l, RefreshUICamera_s);
		// For properties, the arguments are the Lua name, the getter and the setter, where null
		// means read-only. The final false matches accessors that read no receiver, unlike the
		// true used for UINumberTween, whose accessors call checkSelf.
		addMember(l, "UI_MAX_DEPTH", get_UI_MAX_DEPTH, null, false);
		addMember(l, "Root", get_Root, set_Root, false);
		addMember(l, "Forward", get_Forward, set_Forward, false);
		addMember(l, "RootCamera", get_RootCamera, set_RootCamera, false);
		addMember(l, "ForwardCamera", get_ForwardCamera, set_ForwardCamera, false);
		addMember(l, "maskLayer", get_maskLayer, set_maskLayer, false);
		addMember(l, "UIBaseList", get_UIBaseList, set_UIBaseList, false);
		addMember(l, "UIBaseTypeList", get_UIBaseTypeList, set_UIBaseTypeList, false);
		addMember(l, "skipAnim", get_skipAnim, set_skipAnim, false);
		addMember(l, "setCount", get_setCount, set_setCount, false);
		addMember(l, "mainwidth", get_mainwidth, null, false);
		addMember(l, "mainheight", get_mainheight, null, false);
		// The null and the single type passed here give UIManager no parent type in its metatable.
		createTypeMetatable(l, null, typeof(UIManager));
	}
}
