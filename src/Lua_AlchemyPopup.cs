/// <summary>
/// Binds AlchemyPopup for Lua via SLua with one method wrapper, accessor pairs for the static
/// instance and ALCHEMY_ICON fields and the per-object curlist field, and a constructor. Lua cannot
/// reach any of them until reg has placed them in the AlchemyPopup type table. Each wrapper reads
/// its inputs from the Lua stack, calls into AlchemyPopup, pushes any result and returns the count
/// of pushed values. Exceptions are passed to Lua as errors.
/// </summary>
public class Lua_AlchemyPopup : SLua.LuaObject {
	public Lua_AlchemyPopup() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			AlchemyPopup o;
			o=new AlchemyPopup();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshResState(System.IntPtr l) {
		// refreshResState takes three integers in slots 2 to 4 after the instance in slot 1; for
		// example, popup:refreshResState(1, 2, 3) calls refreshResState with a1=1, a2=2 and a3=3.
		try {
			AlchemyPopup self=(AlchemyPopup)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,4,out a3);
			self.refreshResState(a1,a2,a3);
			// Nothing is pushed, so the Lua call yields no values.
			return 0;
		}
		catch(System.Exception e) {
			// Any exception thrown while reading arguments or running the method reaches Lua as an
			// error with the exception text.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_instance(System.IntPtr l) {
		try {
			// No self is checked, because the field is static and shared by every AlchemyPopup.
			SLua.LuaObject.pushValue(l,AlchemyPopup.instance);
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
			AlchemyPopup v;
			SLua.LuaObject.checkType<AlchemyPopup>(l,2,out v);
			AlchemyPopup.instance=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_ALCHEMY_ICON(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,AlchemyPopup.ALCHEMY_ICON);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_ALCHEMY_ICON(System.IntPtr l) {
		try {
			System.String v;
			// ALCHEMY_ICON takes a string from slot 2; as a static field, the change is seen by
			// every AlchemyPopup.
			SLua.LuaObject.checkType(l,2,out v);
			AlchemyPopup.ALCHEMY_ICON=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_curlist(System.IntPtr l) {
		try {
			AlchemyPopup self=(AlchemyPopup)SLua.LuaObject.checkSelf(l);
			// Pushes the current curlist value of the instance in slot 1 as the single result.
			SLua.LuaObject.pushValue(l,self.curlist);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_curlist(System.IntPtr l) {
		try {
			AlchemyPopup self=(AlchemyPopup)SLua.LuaObject.checkSelf(l);
			System.Collections.ArrayList v;
			// The ArrayList from slot 2 replaces the field's reference; the list it held before is
			// not modified here.
			SLua.LuaObject.checkType<System.Collections.ArrayList>(l,2,out v);
			self.curlist=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"AlchemyPopup");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(refreshResState));
		SLua.LuaObject.addMember(l,"instance",new LuaInterface.LuaCSFunction(get_instance),new LuaInterface.LuaCSFunction(set_instance),false);
		SLua.LuaObject.addMember(l,"ALCHEMY_ICON",new LuaInterface.LuaCSFunction(get_ALCHEMY_ICON),new LuaInterface.LuaCSFunction(set_ALCHEMY_ICON),false);
		// true flags curlist as an instance member, unlike instance and ALCHEMY_ICON above.
		SLua.LuaObject.addMember(l,"curlist",new LuaInterface.LuaCSFunction(get_curlist),new LuaInterface.LuaCSFunction(set_curlist),true);
		// BaseAlchemyPopup is named as the parent type, and constructor is the creation function.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(AlchemyPopup),typeof(BaseAlchemyPopup));
	}
}
