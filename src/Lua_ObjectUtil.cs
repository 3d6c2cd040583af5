/*
 * Exposes the static ObjectUtil.Find to Lua through SLua and picks between its
 * string-plus-Transform and string-plus-GameObject overloads by the types of the Lua arguments.
 */
using System;
using UnityEngine;

public class Lua_ObjectUtil : SLua.LuaObject {
	public Lua_ObjectUtil() {}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Find_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// Overloads are tried in order starting at slot 1, with the Transform form checked
			// first; arguments matching neither form raise a Lua error.
			if(matchType(l,argc,1,typeof(string),typeof(UnityEngine.Transform))){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Transform a2;
				checkType<UnityEngine.Transform>(l,2,out a2);
				var ret=ObjectUtil.Find(a1,a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(UnityEngine.GameObject))){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.GameObject a2;
				checkType<UnityEngine.GameObject>(l,2,out a2);
				var ret=ObjectUtil.Find(a1,a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"ObjectUtil");
		addMember(l,Find_s);
		// Passing null registers no constructor.
		createTypeMetatable(l,null, typeof(ObjectUtil));
	}
}
