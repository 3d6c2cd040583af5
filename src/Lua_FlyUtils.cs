/*
 * Exposes FlyUtils to Lua with a constructor wrapper for new FlyUtils() and a static wrapper for
 * PlayFlyIcon, registered under "FlyUtils" with no parent type given.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
public class Lua_FlyUtils : LuaObject {
	public Lua_FlyUtils (): base() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor (IntPtr l) {
		try {
			FlyUtils o;
			o=new FlyUtils();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayFlyIcon_s (IntPtr l) {
		try {
			GameObject a1;
			checkType(l,1,out a1);
			GameObject a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			Vector3 a4;
			checkType(l,4,out a4);
			float a5;
			checkType(l,5,out a5);
			FlyUtils.FlyIconFinishDelegate a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			System.Object a7;
			checkType(l,7,out a7);
			var ret=FlyUtils.PlayFlyIcon(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"FlyUtils");
		addMember(l,PlayFlyIcon_s);
		createTypeMetatable(l,constructor, typeof(FlyUtils));
	}
}
