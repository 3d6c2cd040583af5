/*
 * Exposes the fields of UIZoomButton to Lua as properties through SLua and lets scripts create new
 * instances. Every getter reads the object at stack index 1 and pushes one value. Every setter
 * reads the new value from index 2 and writes it straight into the field with no further checks.
 * reg binds the accessors to names in a type table and registers UIZoomButton with UITemplate
 * named as its base type. Exceptions inside any accessor become Lua errors holding the exception
 * text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIZoomButton : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		 UIZoomButton o;
		try {
			o=new UIZoomButton();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Reports the exception text as a Lua error, the same pattern that closes every
			// accessor below.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sprite(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.sprite);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sprite(IntPtr l) {
		 UIZoomButton self;
		UIWidget arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			// sprite and label accept any value that checkType can read as a UIWidget, taken from
			// stack index 2 after the object at index 1.
			checkType(l,2,out arg0);
			self.sprite=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_label(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.label);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_label(IntPtr l) {
		 UIZoomButton self;
		UIWidget arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.label=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_tweenTarget(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.tweenTarget);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_tweenTarget(IntPtr l) {
		 UIZoomButton self;
		UnityEngine.Transform arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.tweenTarget=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hasRunLua(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.hasRunLua);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hasRunLua(IntPtr l) {
		 UIZoomButton self;
		bool arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.hasRunLua=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_parentFuncName(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.parentFuncName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_parentFuncName(IntPtr l) {
		 UIZoomButton self;
		// Lua function names are stored as plain strings, and nothing here checks that they name
		// existing Lua functions.
		string arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.parentFuncName=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_luaFuncName(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.luaFuncName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_luaFuncName(IntPtr l) {
		 UIZoomButton self;
		string arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.luaFuncName=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Soundtype(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			// The enum crosses to Lua as its underlying int, so scripts read and write numbers
			// rather than enum names.
			pushValue(l,(int)self.Soundtype);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Soundtype(IntPtr l) {
		 UIZoomButton self;
		int arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			// The cast accepts any int. A number that matches no named playsound value is still
			// stored as is, because C# does not range-check enum casts.
			self.Soundtype=(playsound)arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.text);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_text(IntPtr l) {
		 UIZoomButton self;
		string arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.text=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_disabled(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.disabled);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_disabled(IntPtr l) {
		 UIZoomButton self;
		bool arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			// disabled and graydisabled are written as plain booleans. Any effect on the button's
			// look or input comes from UIZoomButton itself, not from this binding.
			self.disabled=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_graydisabled(IntPtr l) {
		 UIZoomButton self;
		try {
			self=(UIZoomButton)checkSelf(l);
			pushValue(l,self.graydisabled);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_graydisabled(IntPtr l) {
		 UIZoomButton self;
		bool arg0;
		try {
			self=(UIZoomButton)checkSelf(l);
			checkType(l,2,out arg0);
			self.graydisabled=arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIZoomButton");
		// The final true marks each member as an instance member, so scripts reach it on a
		// UIZoomButton object rather than on the type table.
		addMember(l,"sprite",get_sprite,set_sprite,true);
		addMember(l,"label",get_label,set_label,true);
		addMember(l,"tweenTarget",get_tweenTarget,set_tweenTarget,true);
		addMember(l,"hasRunLua",get_hasRunLua,set_hasRunLua,true);
		addMember(l,"parentFuncName",get_parentFuncName,set_parentFuncName,true);
		addMember(l,"luaFuncName",get_luaFuncName,set_luaFuncName,true);
		addMember(l,"Soundtype",get_Soundtype,set_Soundtype,true);
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"disabled",get_disabled,set_disabled,true);
		addMember(l,"graydisabled",get_graydisabled,set_graydisabled,true);
		// Passing constructor lets Lua build new UIZoomButton objects, whereas UITemplate
		// registers null. Naming UITemplate as the base links this metatable to the one that
		// Lua_UITemplate.reg builds.
		createTypeMetatable(l,constructor, typeof(UIZoomButton),typeof(UITemplate));
	}
}
