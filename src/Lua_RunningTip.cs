/*
 * Binds RunningTip to Lua: a five-argument constructor, Update, three static read-only values and
 * three instance fields. Each callback reads from the Lua stack, calls into RunningTip, pushes any
 * result and returns the count pushed. Exceptions are raised as Lua errors. reg registers these
 * members and creates the metatable without a parent type.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_RunningTip : LuaObject
{
	public Lua_RunningTip()
	{
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			RunningTip o;
			RunningTipMgr a1;
			// The five constructor arguments are read from slots 2 through 6, in the order
			// RunningTip's constructor takes them: RunningTipMgr, string, GameObject, int, bool. A
			// failure on any of them lands in the catch before an object exists.
			checkType<RunningTipMgr>(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			UnityEngine.GameObject a3;
			checkType<UnityEngine.GameObject>(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			System.Boolean a5;
			checkType(l,6,out a5);
			o=new RunningTip(a1,a2,a3,a4,a5);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int Update(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			// Update reads no arguments from Lua and pushes nothing back.
			self.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_RUNNING_GREEN(IntPtr l)
	{
		try
		{
			// RUNNING_GREEN, RUNNING_YELLOW and RUNNING_RED are static and registered with a null
			// setter, so Lua can read them but never assign them.
			pushValue(l, RunningTip.RUNNING_GREEN);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_RUNNING_YELLOW(IntPtr l)
	{
		try
		{
			pushValue(l, RunningTip.RUNNING_YELLOW);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_RUNNING_RED(IntPtr l)
	{
		try
		{
			pushValue(l, RunningTip.RUNNING_RED);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_mTrans(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			pushValue(l,self.mTrans);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_mTrans(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			UnityEngine.Transform v;
			// mTrans takes a Transform from slot 2. mTrans, pointshow and End are per-instance,
			// hence the checkSelf in each accessor.
			checkType<UnityEngine.Transform>(l,2,out v);
			self.mTrans=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_pointshow(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			pushValue(l,self.pointshow);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_pointshow(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.pointshow=v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_End(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			pushValue(l,self.End);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_End(IntPtr l)
	{
		try {
			RunningTip self=(RunningTip)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.End=v;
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
		getTypeTable(l,"RunningTip");
		addMember(l,Update);
		// false marks the three colour values as static, while the instance fields below use true.
		addMember(l, "RUNNING_GREEN",get_RUNNING_GREEN,null,false);
		addMember(l, "RUNNING_YELLOW",get_RUNNING_YELLOW,null,false);
		addMember(l, "RUNNING_RED",get_RUNNING_RED,null,false);
		addMember(l, "mTrans",get_mTrans,set_mTrans,true);
		addMember(l, "pointshow",get_pointshow,set_pointshow,true);
		addMember(l, "End",get_End,set_End,true);
		// Unlike RpcBase and RpcWaitIcon, no parent type is given here.
		createTypeMetatable(l,constructor, typeof(RunningTip));
	}
}
