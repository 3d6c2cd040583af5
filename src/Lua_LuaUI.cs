/// <summary>
/// Lua binding for LuaUI, the screen scripts open with UIManager.OpenType: LoadPrefab fills it with
/// a layout, Close closes it, and Instance is the screen itself once it has started.
/// </summary>
public class Lua_LuaUI : SLua.LuaObject {
	/// <summary>
	/// Exposes a parameterless constructor to Lua; on any exception the message goes to luaL_error,
	/// and the return value is the count of results pushed (1 here, 0 on error).
	/// </summary>
	public Lua_LuaUI() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			LuaUI o;
			o=new LuaUI();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int LoadPrefab(System.IntPtr l) {
		try {
			LuaUI self=(LuaUI)SLua.LuaObject.checkSelf(l);
			System.String a1;
			// Stack slot 1 holds self, so the layout name is read from slot 2.
			SLua.LuaObject.checkType(l,2,out a1);
			self.LoadPrefab(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Close(System.IntPtr l) {
		try {
			LuaUI self=(LuaUI)SLua.LuaObject.checkSelf(l);
			// Nothing is pushed back to Lua, hence the return of 0.
			self.Close();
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
			LuaUI self=(LuaUI)SLua.LuaObject.checkSelf(l);
			// Pushes the one result, the screen itself, so the count returned is 1.
			SLua.LuaObject.pushValue(l,self.Instance);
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
			LuaUI self=(LuaUI)SLua.LuaObject.checkSelf(l);
			LuaUI v;
			// The new value comes from slot 2 and must check as a LuaUI.
			SLua.LuaObject.checkType<LuaUI>(l,2,out v);
			self.Instance=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		// Opens the "LuaUI" type table; the addMember calls below fill it and must come before
		// createTypeMetatable, which seals it with the constructor.
		SLua.LuaObject.getTypeTable(l,"LuaUI");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(LoadPrefab));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Close));
		// Instance is registered as a property with both a getter and a setter.
		SLua.LuaObject.addMember(l,"Instance",new LuaInterface.LuaCSFunction(get_Instance),new LuaInterface.LuaCSFunction(set_Instance),true);
		// UIBase is the parent metatable, so inherited members resolve through it.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(LuaUI),typeof(UIBase));
	}
}
