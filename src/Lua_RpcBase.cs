/*
 * Exposes RpcBase to Lua through SLua. Each static method here is a native callback that reads its
 * arguments from the Lua stack, calls the matching RpcBase member and pushes any result back. It
 * returns how many values it pushed. reg builds the RpcBase type table, attaches every method and
 * property callback by name, and links the metatable to EventDispatcher. Instance callbacks get
 * the target object from stack slot 1 through checkSelf, and read their first argument or new
 * value from slot 2. Every callback catches C# exceptions and reports them to the script as Lua
 * errors.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_RpcBase : LuaObject
{
	public Lua_RpcBase()
	{
	}
	/// <summary>
	/// MonoPInvokeCallback lets an ahead-of-time compiled runtime hand this static method to native
	/// Lua as a C function pointer. Every callback below carries the same attribute.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// The Lua-side constructor reads no arguments and builds a fresh instance. Returning 1
			// tells Lua that the one pushed object is the result.
			RpcBase o = new RpcBase();
			pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// The exception's full text, stack trace included, becomes the Lua error message, so
			// the script sees a Lua failure rather than a managed exception.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int AddEventListener(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			System.Action<BaseEvent> a1;
			// Converts the Lua function in slot 2 into an Action<BaseEvent>. The add/remove code
			// that checkDelegate returns is discarded here, because adding versus removing is
			// decided by which method Lua calls.
			LuaDelegation.checkDelegate(l, 2, out a1);
			self.AddEventListener(a1);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int RemoveEventListener(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			System.Action<BaseEvent> a1;
			LuaDelegation.checkDelegate(l, 2, out a1);
			// As in AddEventListener, the op code from checkDelegate is ignored.
			self.RemoveEventListener(a1);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int GetRequest(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			// GetRequest produces nothing for Lua, so nothing is pushed and the count is 0.
			self.GetRequest();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int GetRequestEnum(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			System.Collections.IEnumerator ret = self.GetRequestEnum();
			// The enumerator itself is pushed as an object without being advanced. Lua receives
			// one value.
			pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int execute(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			// Like GetRequestEnum, execute's enumerator goes back to Lua as a single object.
			System.Collections.IEnumerator ret = self.execute();
			pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int HttpRequestSend(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			self.HttpRequestSend();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int resultHandler(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			self.resultHandler();
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int failHandler(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			System.String a1;
			// failHandler's message string is taken from slot 2.
			checkType(l, 2, out a1);
			self.failHandler(a1);
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_debugId(IntPtr l)
	{
		try
		{
			// debugId is static, so no checkSelf is needed. The one value is shared by every
			// RpcBase instance.
			pushValue(l, RpcBase.debugId);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_debugId(IntPtr l)
	{
		try
		{
			System.String v;
			// The new value sits in slot 2. Slot 1 is never read because the field is static.
			checkType(l, 2, out v);
			RpcBase.debugId = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_url(IntPtr l)
	{
		try
		{
			// url, host and uid follow the same static pattern as debugId. A write from Lua
			// changes them for all instances.
			pushValue(l, RpcBase.url);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_url(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
			RpcBase.url = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_host(IntPtr l)
	{
		try
		{
			pushValue(l, RpcBase.host);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_host(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
			RpcBase.host = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_uid(IntPtr l)
	{
		try
		{
			pushValue(l, RpcBase.uid);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_uid(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
			RpcBase.uid = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_method(IntPtr l)
	{
		try {
			// method is per-instance, so unlike the static fields the object must first be fetched
			// from slot 1.
			RpcBase self = (RpcBase)checkSelf(l);
			pushValue(l, self.method);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_method(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.method = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_postdata(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			pushValue(l, self.postdata);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_postdata(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			System.Byte[] v;
			// postdata and bytes are converted by checkType from the Lua value in slot 2 into a
			// byte array.
			checkType(l, 2, out v);
			self.postdata = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_bytes(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			pushValue(l, self.bytes);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_bytes(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			System.Byte[] v;
			checkType(l, 2, out v);
			self.bytes = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_text(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			pushValue(l, self.text);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_text(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.text = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_lockScreen(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			pushValue(l, self.lockScreen);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_lockScreen(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.lockScreen = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_success(IntPtr l)
	{
		try
		{
			// success is static, so one flag is shared by all RpcBase instances rather than held
			// by each request object.
			pushValue(l, RpcBase.success);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_success(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l, 2, out v);
			RpcBase.success = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_isOnlyRpc(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			pushValue(l, self.isOnlyRpc);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_isOnlyRpc(IntPtr l)
	{
		try {
			RpcBase self = (RpcBase)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isOnlyRpc = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_callBack(IntPtr l)
	{
		try
		{
			RpcBase self = (RpcBase)checkSelf(l);
			System.Action<UnityEngine.WWW> v;
			// Unlike the listener methods, the op code is honoured here: 0 replaces callBack, 1
			// combines v into it, and 2 removes v from it. Any other code leaves callBack
			// unchanged.
			int op = LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.callBack=v;
			else if(op==1) self.callBack+=v;
			else if(op==2) self.callBack-=v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_rpcList(IntPtr l)
	{
		try
		{
			pushValue(l, RpcBase.rpcList);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_rpcList(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<RpcBase> v;
			// Assigning replaces the static list reference that every RpcBase shares.
			checkType<List<RpcBase>>(l, 2, out v);
			RpcBase.rpcList = v;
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
		// All addMember calls must sit between getTypeTable and createTypeMetatable, because
		// createTypeMetatable finishes the table those calls filled.
		getTypeTable(l,"RpcBase");
		addMember(l,AddEventListener);
		addMember(l,RemoveEventListener);
		addMember(l,GetRequest);
		addMember(l,GetRequestEnum);
		addMember(l,execute);
		addMember(l,HttpRequestSend);
		addMember(l,resultHandler);
		addMember(l,failHandler);
		// The last flag is false for each static field and true for each instance field. This
		// matches which accessors call checkSelf.
		addMember(l, "debugId",get_debugId,set_debugId,false);
		addMember(l, "url",get_url,set_url,false);
		addMember(l, "host",get_host,set_host,false);
		addMember(l, "uid",get_uid,set_uid,false);
		addMember(l, "method",get_method,set_method,true);
		addMember(l, "postdata",get_postdata,set_postdata,true);
		addMember(l, "bytes",get_bytes,set_bytes,true);
		addMember(l, "text",get_text,set_text,true);
		addMember(l, "lockScreen",get_lockScreen,set_lockScreen,true);
		addMember(l, "success",get_success,set_success,false);
		addMember(l, "isOnlyRpc",get_isOnlyRpc,set_isOnlyRpc,true);
		// callBack is registered with a null getter, so Lua can set or combine it but not read it.
		addMember(l,"callBack",null,set_callBack,true);
		addMember(l, "rpcList",get_rpcList,set_rpcList,false);
		// Naming EventDispatcher as the parent type lets RpcBase objects in Lua reach members
		// registered for EventDispatcher.
		createTypeMetatable(l,constructor, typeof(RpcBase),typeof(EventDispatcher));
	}
}
