/// <summary>
/// Makes ArenaPanel callable from Lua through SLua. It binds Begin, refresh and refreshflagt,
/// accessors for the static instance field and the per-object isCdTime flag, and a constructor, and
/// reg registers all of them. Begin differs from the others because it hands its IEnumerator back
/// to Lua instead of finishing any work itself. Each wrapper returns its pushed count, and any
/// exception reaches Lua as an error with the exception text.
/// </summary>
public class Lua_ArenaPanel : SLua.LuaObject {
	public Lua_ArenaPanel() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			ArenaPanel o;
			o=new ArenaPanel();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Begin(System.IntPtr l) {
		try {
			ArenaPanel self=(ArenaPanel)SLua.LuaObject.checkSelf(l);
			// The enumerator is pushed as a plain value. This wrapper neither steps through it nor
			// starts it as a coroutine, so whoever receives it must drive it.
			System.Collections.IEnumerator ret=self.Begin();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refresh(System.IntPtr l) {
		try {
			ArenaPanel self=(ArenaPanel)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			// refresh requires a boolean in slot 2; for example, panel:refresh(true) calls
			// refresh(true).
			SLua.LuaObject.checkType(l,2,out a1);
			self.refresh(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshflagt(System.IntPtr l) {
		try {
			ArenaPanel self=(ArenaPanel)SLua.LuaObject.checkSelf(l);
			// refreshflagt takes no arguments and returns nothing, so only the instance in slot 1
			// is read.
			self.refreshflagt();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_instance(System.IntPtr l) {
		try {
			// The static field is read without a self check.
			SLua.LuaObject.pushValue(l,ArenaPanel.instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_instance(System.IntPtr l) {
		try {
			ArenaPanel v;
			SLua.LuaObject.checkType<ArenaPanel>(l,2,out v);
			ArenaPanel.instance=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isCdTime(System.IntPtr l) {
		try {
			ArenaPanel self=(ArenaPanel)SLua.LuaObject.checkSelf(l);
			// Pushes the isCdTime boolean of the instance in slot 1.
			SLua.LuaObject.pushValue(l,self.isCdTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isCdTime(System.IntPtr l) {
		try {
			ArenaPanel self=(ArenaPanel)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			// The new flag must be a boolean in slot 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.isCdTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"ArenaPanel");
		// Method wrappers are added without an explicit name, unlike the named accessor pairs that
		// follow.
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Begin));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(refresh));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(refreshflagt));
		SLua.LuaObject.addMember(l,"instance",new LuaInterface.LuaCSFunction(get_instance),new LuaInterface.LuaCSFunction(set_instance),false);
		// true marks isCdTime as an instance member, while the static instance field passes false.
		SLua.LuaObject.addMember(l,"isCdTime",new LuaInterface.LuaCSFunction(get_isCdTime),new LuaInterface.LuaCSFunction(set_isCdTime),true);
		// BaseArenaPanel is named as the parent type.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(ArenaPanel),typeof(BaseArenaPanel));
	}
}
