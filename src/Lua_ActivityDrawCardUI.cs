/// <summary>
/// Exposes ActivityDrawCardUI to Lua through SLua: reg fills the type table, and each static
/// wrapper takes the Lua state, reads its arguments from the stack, calls the C# member and pushes
/// any result. Each wrapper returns how many values it pushed. Any exception becomes a Lua error
/// carrying the full exception text.
/// </summary>
public class Lua_ActivityDrawCardUI : SLua.LuaObject {
	public Lua_ActivityDrawCardUI() {}
	/// <summary>
	/// Builds an ActivityDrawCardUI with its parameterless constructor and leaves it on the stack
	/// as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			ActivityDrawCardUI o;
			o=new ActivityDrawCardUI();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ResetPanel(System.IntPtr l) {
		try {
			// Slot 1 holds the instance in a method call, so ResetPanel needs nothing more from
			// the stack.
			ActivityDrawCardUI self=(ActivityDrawCardUI)SLua.LuaObject.checkSelf(l);
			self.ResetPanel();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_Instance(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,ActivityDrawCardUI.Instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_Instance(System.IntPtr l) {
		try {
			ActivityDrawCardUI v;
			// The new value is read from slot 2 even though Instance is static and no self is
			// checked.
			SLua.LuaObject.checkType<ActivityDrawCardUI>(l,2,out v);
			ActivityDrawCardUI.Instance=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"ActivityDrawCardUI");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(ResetPanel));
		// The final false marks Instance as static; the instance fields bound in these files pass
		// true.
		SLua.LuaObject.addMember(l,"Instance",new LuaInterface.LuaCSFunction(get_Instance),new LuaInterface.LuaCSFunction(set_Instance),false);
		// The constructor wrapper is what Lua calls to create objects, and BaseActivityDrawCardUI
		// is named as the parent type.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(ActivityDrawCardUI),typeof(BaseActivityDrawCardUI));
	}
}
