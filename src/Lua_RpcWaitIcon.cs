/*
 * Exposes RpcWaitIcon's static Show and Hide to Lua. Both read no arguments and push nothing.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_RpcWaitIcon : LuaObject
{
	public Lua_RpcWaitIcon()
	{
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int Show_s(IntPtr l)
	{
		try
		{
			RpcWaitIcon.Show();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int Hide_s(IntPtr l)
	{
		try
		{
			RpcWaitIcon.Hide();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l,"RpcWaitIcon");
		addMember(l,Show_s);
		addMember(l,Hide_s);
		// With a null constructor Lua cannot create an RpcWaitIcon itself. MonoBehaviour is
		// registered as its parent.
		createTypeMetatable(l,null, typeof(RpcWaitIcon),typeof(UnityEngine.MonoBehaviour));
	}
}
