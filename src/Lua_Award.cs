/// <summary>
/// Binds Award for Lua through SLua. It provides a constructor that chooses between two Award
/// overloads, wrappers for getAwardNames, getAward and handlerAward, and a write-only OnQuit
/// member. Both the constructor and OnQuit turn a Lua value into an Award.QuitDelegate through
/// SLua.LuaDelegation.checkDelegate. reg registers everything in the Award type table and names no
/// parent type.
/// </summary>
public class Lua_Award : SLua.LuaObject {
	public Lua_Award() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			Award o;
			// matchType tests the values from slot 2 onward against the listed types. The
			// List<ItemData> form is tried before the single ItemData form, and the first form
			// that matches is built.
			if(SLua.LuaObject.matchType(l,argc,2,typeof(System.Collections.Generic.List<ItemData>),typeof(Award.QuitDelegate))){
				System.Collections.Generic.List<ItemData> a1;
				SLua.LuaObject.checkType<System.Collections.Generic.List<ItemData>>(l,2,out a1);
				Award.QuitDelegate a2;
				// In both forms the delegate is read from slot 3.
				SLua.LuaDelegation.checkDelegate(l,3,out a2);
				o=new Award(a1,a2);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			else if(SLua.LuaObject.matchType(l,argc,2,typeof(ItemData),typeof(Award.QuitDelegate))){
				ItemData a1;
				SLua.LuaObject.checkType<ItemData>(l,2,out a1);
				Award.QuitDelegate a2;
				SLua.LuaDelegation.checkDelegate(l,3,out a2);
				o=new Award(a1,a2);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			// An argument list that fits neither form builds nothing, and Lua gets "New object
			// failed.".
			LuaInterface.LuaDLL.luaL_error(l, "New object failed.");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getAwardNames(System.IntPtr l) {
		try {
			Award self=(Award)SLua.LuaObject.checkSelf(l);
			// Pushes the string getAwardNames returns.
			System.String ret=self.getAwardNames();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getAward(System.IntPtr l) {
		try {
			Award self=(Award)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// getAward takes an integer in slot 2 and a string in slot 3.
			SLua.LuaObject.checkType(l,2,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,3,out a2);
			self.getAward(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int handlerAward(System.IntPtr l) {
		try {
			Award self=(Award)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// handlerAward takes three integers in slots 2 to 4 and returns nothing to Lua.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,4,out a3);
			self.handlerAward(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_OnQuit(System.IntPtr l) {
		try {
			Award self=(Award)SLua.LuaObject.checkSelf(l);
			Award.QuitDelegate v;
			// checkDelegate returns an operation code alongside the delegate. By the branches
			// below, 0 replaces OnQuit, 1 adds to it and 2 removes from it, and any other code
			// leaves it unchanged.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnQuit=v;
			else if(op==1) self.OnQuit+=v;
			else if(op==2) self.OnQuit-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Award");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(getAwardNames));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(getAward));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(handlerAward));
		// The getter is null, so Lua can assign to OnQuit, add to it or remove from it, but cannot
		// read it through this binding.
		SLua.LuaObject.addMember(l,"OnQuit",null,new LuaInterface.LuaCSFunction(set_OnQuit),true);
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(Award));
	}
}
