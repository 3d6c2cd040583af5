/*
 * Binds DelayPlaySound to Lua through SLua, mixing one instance method, three static methods and
 * three instance fields. The static wrappers carry the _s suffix and read their arguments from
 * index 1, since there is no self. Two of them choose a C# overload by counting the arguments on
 * the Lua stack. reg passes null for the constructor, so this table gives Lua no way to create the
 * component, and names MonoBehaviour as its parent.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
public class Lua_DelayPlaySound : LuaObject {
	public Lua_DelayPlaySound (): base() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int reset (IntPtr l) {
		try {
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			self.reset();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setSoundObj_s (IntPtr l) {
		try {
			Transform a1;
			checkType(l,1,out a1);
			bool a2;
			checkType(l,2,out a2);
			var ret=DelayPlaySound.setSoundObj(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int playSound_s (IntPtr l) {
		try {
			// Dispatch is by count alone: playSound(src, 5) has argc 2 and runs the (AudioSource,
			// int) overload, while playSound(src, "name", true) has argc 3 and runs (AudioSource,
			// string, bool); argument types are not inspected before choosing.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				AudioSource a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				DelayPlaySound.playSound(a1,a2);
				return 0;
			}
			else if(argc==3){
				AudioSource a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				bool a3;
				checkType(l,3,out a3);
				DelayPlaySound.playSound(a1,a2,a3);
				return 0;
			}
			// Any other count, such as 1 or 4, reaches this error instead of a call.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int playSoundNow_s (IntPtr l) {
		try {
			// With one argument the int overload is chosen, so playSoundNow("x") is read as an int
			// rather than reaching the string overload, which needs a second bool argument.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				int a1;
				checkType(l,1,out a1);
				DelayPlaySound.playSoundNow(a1);
				return 0;
			}
			else if(argc==2){
				string a1;
				checkType(l,1,out a1);
				bool a2;
				checkType(l,2,out a2);
				DelayPlaySound.playSoundNow(a1,a2);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delayTime(IntPtr l) {
		try {
			// delayTime is an instance float read through checkSelf, so it must be called on an
			// object, not on the type table.
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			pushValue(l,self.delayTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delayTime(IntPtr l) {
		try {
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.delayTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_me(IntPtr l) {
		try {
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			pushValue(l,self.me);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_me(IntPtr l) {
		try {
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			AudioSource v;
			checkType(l,2,out v);
			self.me=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			pushValue(l,self.type);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			DelayPlaySound self=(DelayPlaySound)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.type=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The null constructor passed below is why Lua code can only obtain DelayPlaySound objects
	/// handed to it from C#.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"DelayPlaySound");
		addMember(l,reset);
		addMember(l,setSoundObj_s);
		addMember(l,playSound_s);
		addMember(l,playSoundNow_s);
		addMember(l,"delayTime",get_delayTime,set_delayTime,true);
		addMember(l,"me",get_me,set_me,true);
		addMember(l,"type",get_type,set_type,true);
		createTypeMetatable(l,null, typeof(DelayPlaySound),typeof(MonoBehaviour));
	}
}
