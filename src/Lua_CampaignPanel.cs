/*
 * Exposes CampaignPanel to Lua scripts through SLua. Each static function receives the Lua state
 * pointer and reads its arguments off the Lua stack. It then forwards them to the matching
 * CampaignPanel method or field and returns the count of values it pushed back. reg opens the type
 * table named "CampaignPanel", adds the four methods and twelve get/set pairs, and then builds the
 * metatable with the constructor and BaseCampaignPanel as parent. Each wrapper turns a thrown
 * exception into a Lua error carrying the exception text, and no state is kept here beyond what
 * CampaignPanel itself holds.
 */
using UnityEngine;
using System;
using LuaInterface;
using SLua;
public class Lua_CampaignPanel : LuaObject {
	public Lua_CampaignPanel (): base() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor (IntPtr l) {
		try {
			CampaignPanel o;
			o=new CampaignPanel();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception's ToString text, with its type and stack trace, becomes the Lua error
			// message, and the catch returns 0, meaning no values were pushed.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int refreshFlag (IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.refreshFlag(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TabClickHandler (IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			UIGroup a1;
			checkType(l,2,out a1);
			GameObject a2;
			checkType(l,3,out a2);
			self.TabClickHandler(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int refresh (IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			self.refresh();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int refreshTopBar (IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			self.refreshTopBar();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_campaignFlag(IntPtr l) {
		try {
			pushValue(l,CampaignPanel.campaignFlag);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_campaignFlag(IntPtr l) {
		try {
			bool v;
			checkType(l,2,out v);
			CampaignPanel.campaignFlag=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,CampaignPanel.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Instance(IntPtr l) {
		try {
			CampaignPanel v;
			checkType(l,2,out v);
			CampaignPanel.Instance=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_tab(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			pushValue(l,self.tab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_tab(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			int v;
			// No range check is done here, so any integer Lua passes is stored as is.
			checkType(l,2,out v);
			self.tab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_showId(IntPtr l) {
		try {
			// showId is static like campaignFlag, so this getter and its setter skip checkSelf.
			pushValue(l,CampaignPanel.showId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showId(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			CampaignPanel.showId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_curListIndex(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			// curListIndex and maxListIndex are separate instance fields; these wrappers do not
			// keep one within the other, so any ordering between them is up to CampaignPanel.
			pushValue(l,self.curListIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_curListIndex(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.curListIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxListIndex(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			pushValue(l,self.maxListIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxListIndex(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.maxListIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_initHeight(IntPtr l) {
		try {
			pushValue(l,CampaignPanel.initHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_initHeight(IntPtr l) {
		try {
			float v;
			// checkType converts the Lua number at index 2 to float before it is stored in the
			// static initHeight.
			checkType(l,2,out v);
			CampaignPanel.initHeight=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_initWidth(IntPtr l) {
		try {
			pushValue(l,CampaignPanel.initWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_initWidth(IntPtr l) {
		try {
			float v;
			checkType(l,2,out v);
			CampaignPanel.initWidth=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rightBar(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			pushValue(l,self.rightBar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rightBar(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			RightBar v;
			// Only a RightBar, or a value checkType accepts as one, can be stored here; the
			// wrapper does no further validation.
			checkType(l,2,out v);
			self.rightBar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_topBar(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			pushValue(l,self.topBar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_topBar(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			TopBar v;
			checkType(l,2,out v);
			self.topBar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_preunloadId(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			pushValue(l,self.preunloadId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_preunloadId(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.preunloadId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxShowId(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			pushValue(l,self.maxShowId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxShowId(IntPtr l) {
		try {
			CampaignPanel self=(CampaignPanel)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.maxShowId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the binding on the given Lua state: the addMember calls fill the table opened by
	/// getTypeTable, and createTypeMetatable finishes the type, so new members belong between those
	/// two calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CampaignPanel");
		addMember(l,refreshFlag);
		addMember(l,TabClickHandler);
		addMember(l,refresh);
		addMember(l,refreshTopBar);
		// The last argument is true exactly for the pairs whose accessors call checkSelf and false
		// for the static fields (campaignFlag, Instance, showId, initHeight, initWidth); changing
		// a field between static and instance means changing both its accessors and this flag.
		addMember(l,"campaignFlag",get_campaignFlag,set_campaignFlag,false);
		addMember(l,"Instance",get_Instance,set_Instance,false);
		addMember(l,"tab",get_tab,set_tab,true);
		addMember(l,"showId",get_showId,set_showId,false);
		addMember(l,"curListIndex",get_curListIndex,set_curListIndex,true);
		addMember(l,"maxListIndex",get_maxListIndex,set_maxListIndex,true);
		addMember(l,"initHeight",get_initHeight,set_initHeight,false);
		addMember(l,"initWidth",get_initWidth,set_initWidth,false);
		addMember(l,"rightBar",get_rightBar,set_rightBar,true);
		addMember(l,"topBar",get_topBar,set_topBar,true);
		addMember(l,"preunloadId",get_preunloadId,set_preunloadId,true);
		addMember(l,"maxShowId",get_maxShowId,set_maxShowId,true);
		// Passing typeof(BaseCampaignPanel) as the parent links this type to the base type's
		// registration, so Lua objects of CampaignPanel can also reach members bound for
		// BaseCampaignPanel.
		createTypeMetatable(l,constructor, typeof(CampaignPanel),typeof(BaseCampaignPanel));
	}
}
