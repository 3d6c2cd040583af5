/*
 * Exposes three instance fields of UITemplate to Lua scripts as readable and writable properties
 * through SLua. Each getter pushes the field's current value, and each setter reads the new value
 * from the Lua stack. reg must run while the Lua state is being set up, so that the type table and
 * metatable exist before scripts touch these properties.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UITemplate : LuaObject {
	/// <summary>
	/// Lua calls this with the object at stack index 1. The return value 1 tells Lua that one
	/// result, the field value, was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onDataChangeWhenSame(IntPtr l) {
		 UITemplate self;
		try {
			self=(UITemplate)checkSelf(l);
			pushValue(l,self.onDataChangeWhenSame);
			return 1;
		}
		catch(Exception e) {
			// Turns any C# exception, such as a self of the wrong type, into a Lua error carrying
			// the exception text.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onDataChangeWhenSame(IntPtr l) {
		 UITemplate self;
		bool arg0;
		try {
			self=(UITemplate)checkSelf(l);
			// Index 2 holds the assigned value because index 1 is the object itself. A setter
			// returns 0 because it pushes nothing.
			checkType(l,2,out arg0);
			self.onDataChangeWhenSame=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		 UITemplate self;
		try {
			self=(UITemplate)checkSelf(l);
			pushValue(l,self.data);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		 UITemplate self;
		System.Object arg0;
		try {
			self=(UITemplate)checkSelf(l);
			checkType(l,2,out arg0);
			self.data=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selected(IntPtr l) {
		 UITemplate self;
		try {
			self=(UITemplate)checkSelf(l);
			pushValue(l,self.selected);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selected(IntPtr l) {
		 UITemplate self;
		bool arg0;
		try {
			self=(UITemplate)checkSelf(l);
			checkType(l,2,out arg0);
			self.selected=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITemplate");
		addMember(l,"onDataChangeWhenSame",get_onDataChangeWhenSame,set_onDataChangeWhenSame,true);
		addMember(l,"data",get_data,set_data,true);
		addMember(l,"selected",get_selected,set_selected,true);
		createTypeMetatable(l,null, typeof(UITemplate),typeof(UnityEngine.MonoBehaviour));
	}
}
