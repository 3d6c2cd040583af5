/*
 * Exposes MainUI to Lua scripts through SLua. Each static wrapper takes the Lua state pointer,
 * fetches the MainUI receiver from stack slot 1 with checkSelf when it needs one, converts later
 * slots to typed arguments, calls the matching MainUI member and pushes any result. The return
 * value is the count of pushed results, as the Lua C function convention requires, and any
 * exception becomes a Lua error carrying its text. reg must run against a Lua state before scripts
 * can use MainUI, since it builds the type table, attaches every wrapper and creates the
 * metatable.
 */
using System;
using UnityEngine;

/// <summary>
/// Keeps no fields of its own; its static callbacks reach Lua only through the registration done in
/// reg.
/// </summary>
public class Lua_MainUI : SLua.LuaObject {
	public Lua_MainUI() {}

	/// <summary>
	/// Lua-side constructor handed to createTypeMetatable: it builds a MainUI with new, pushes it
	/// and returns 1 so the Lua caller receives the object, while a thrown exception is reported as
	/// a Lua error and 0 results are returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		MainUI o;
		try {
			o=new MainUI();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	/// <summary>
	/// The receiver sits in slot 1 and the GameObject argument in slot 2; nothing is pushed
	/// afterwards, so the wrapper returns 0 results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int cityLoad(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out a1);
			self.cityLoad(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same shape as cityLoad: the GameObject comes from slot 2, and because nothing is pushed the
	/// Lua caller gets no value back from this call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int isCityLoadComplete(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject a1;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out a1);
			self.isCityLoadComplete(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Wrappers that take only the receiver check slot 1 and call straight through; refreshAchieve,
	/// refreshInfo, refreshSevenDay, refreshEnergy, refreshSign and OpenWorldBoss below follow this
	/// same pattern and return 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refresh(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.refresh();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads two booleans by position: slot 2 becomes the first parameter of refreshFlag and slot 3
	/// the second, so swapping them on the Lua side swaps their meaning.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshFlag(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Boolean a2;
			SLua.LuaObject.checkType(l,3,out a2);
			self.refreshFlag(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshAchieve(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.refreshAchieve();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshInfo(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.refreshInfo();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshSevenDay(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.refreshSevenDay();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshEnergy(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.refreshEnergy();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// One boolean from slot 2 is converted by checkType and passed through.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshProperty(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.refreshProperty(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The Int32 argument read from slot 2 is passed unchanged to refreshShopBar.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshShopBar(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.refreshShopBar(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshActivity(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.refreshActivity(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshSign(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.refreshSign();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads the background number as Int32 from slot 2; preBgId, exposed further down, is a
	/// separate Int32 field that Lua can also read or overwrite directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int RefreshBackground(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.RefreshBackground(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int OpenWorldBoss(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.OpenWorldBoss();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The UserAchievementData argument is read from slot 2 through the generic checkType, so Lua
	/// must pass an object of that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int callStartCoroutine(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			UserAchievementData a1;
			SLua.LuaObject.checkType<UserAchievementData>(l,2,out a1);
			self.callStartCoroutine(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Unlike the refresh wrappers this one returns 1: the Single from slot 2 is passed in and
	/// whatever flyAchieveNewPopup returns is pushed as the single Lua result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int flyAchieveNewPopup(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			SLua.LuaObject.checkType(l,2,out a1);
			var ret=self.flyAchieveNewPopup(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads one boolean from slot 2 and passes it through; nothing is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int ToggleNavigate(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.ToggleNavigate(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes no argument beyond the receiver but pushes the method's return value, so Lua gets
	/// exactly one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int btnReturnTween(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			var ret=self.btnReturnTween();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Calls the sort with no arguments and pushes nothing, so Lua receives no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int awardBNSort(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			self.awardBNSort();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Wraps the static MainUI.GetUIPosition, so there is no checkSelf and the Vector3 argument is
	/// read from slot 1 rather than slot 2; for example, a call passing one vector has it read from
	/// slot 1 and gets one position result back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetUIPosition_s(System.IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			SLua.LuaObject.checkType(l,1,out a1);
			var ret=MainUI.GetUIPosition(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Field getters push the receiver's current value and return 1; the matching setters read the
	/// new value from slot 2, assign it and return 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_preBgId(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.preBgId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_preBgId(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.preBgId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads the static MainUI.instance without any receiver check and pushes whatever the field
	/// currently holds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_instance(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,MainUI.instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes the new value from slot 2 without checking a receiver, and replaces the static field
	/// that get_instance reads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_instance(System.IntPtr l) {
		try {
			MainUI v;
			SLua.LuaObject.checkType<MainUI>(l,2,out v);
			MainUI.instance=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_imgactive(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.imgactive);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_imgactive(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.imgactive=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reference-typed fields such as this UIEventListener use the generic checkType in their
	/// setters to convert the Lua value to the named type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_heromaskListener(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.heromaskListener);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_heromaskListener(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			UIEventListener v;
			SLua.LuaObject.checkType<UIEventListener>(l,2,out v);
			self.heromaskListener=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_prego(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.prego);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_prego(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject v;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l,2,out v);
			self.prego=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_rightBar(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.rightBar);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_rightBar(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			RightBar v;
			SLua.LuaObject.checkType<RightBar>(l,2,out v);
			self.rightBar=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_topBar(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.topBar);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_topBar(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			TopBar v;
			SLua.LuaObject.checkType<TopBar>(l,2,out v);
			self.topBar=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_mainToolTip(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.mainToolTip);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_mainToolTip(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			EnergyToolTip v;
			SLua.LuaObject.checkType<EnergyToolTip>(l,2,out v);
			self.mainToolTip=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_achieveHotFlag(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.achieveHotFlag);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_achieveHotFlag(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.achieveHotFlag=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Plain field access: Lua can set this flag directly through the setter below without calling
	/// cityLoad.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_isCityLoaded(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isCityLoaded);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_isCityLoaded(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isCityLoaded=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_btnSevenDayFlag(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.btnSevenDayFlag);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_btnSevenDayFlag(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			UISprite v;
			SLua.LuaObject.checkType<UISprite>(l,2,out v);
			self.btnSevenDayFlag=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_awardBNArray(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.awardBNArray);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the List read from slot 2 as the new awardBNArray, replacing the reference rather
	/// than changing the contents of the existing list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_awardBNArray(System.IntPtr l) {
		try {
			MainUI self=(MainUI)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnityEngine.GameObject> v;
			SLua.LuaObject.checkType<System.Collections.Generic.List<UnityEngine.GameObject>>(l,2,out v);
			self.awardBNArray=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Order matters: getTypeTable opens the MainUI table that the following addMember calls fill,
	/// and createTypeMetatable comes last so every member is in place before the metatable is
	/// built.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MainUI");
		addMember(l,cityLoad);
		addMember(l,isCityLoadComplete);
		addMember(l,refresh);
		addMember(l,refreshFlag);
		addMember(l,refreshAchieve);
		addMember(l,refreshInfo);
		addMember(l,refreshSevenDay);
		addMember(l,refreshEnergy);
		addMember(l,refreshProperty);
		addMember(l,refreshShopBar);
		addMember(l,refreshActivity);
		addMember(l,refreshSign);
		addMember(l,RefreshBackground);
		addMember(l,OpenWorldBoss);
		addMember(l,callStartCoroutine);
		addMember(l,flyAchieveNewPopup);
		addMember(l,ToggleNavigate);
		addMember(l,btnReturnTween);
		addMember(l,awardBNSort);
		addMember(l,GetUIPosition_s);
		// Field entries pair a getter with a setter; the trailing flag is true for instance fields
		// and false only for instance, the one static field, whose wrappers skip checkSelf.
		addMember(l,"preBgId",get_preBgId,set_preBgId,true);
		addMember(l,"instance",get_instance,set_instance,false);
		addMember(l,"imgactive",get_imgactive,set_imgactive,true);
		addMember(l,"heromaskListener",get_heromaskListener,set_heromaskListener,true);
		addMember(l,"prego",get_prego,set_prego,true);
		addMember(l,"rightBar",get_rightBar,set_rightBar,true);
		addMember(l,"topBar",get_topBar,set_topBar,true);
		addMember(l,"mainToolTip",get_mainToolTip,set_mainToolTip,true);
		addMember(l,"achieveHotFlag",get_achieveHotFlag,set_achieveHotFlag,true);
		addMember(l,"isCityLoaded",get_isCityLoaded,set_isCityLoaded,true);
		addMember(l,"btnSevenDayFlag",get_btnSevenDayFlag,set_btnSevenDayFlag,true);
		addMember(l,"awardBNArray",get_awardBNArray,set_awardBNArray,true);
		// Passes constructor as the Lua-side constructor and names BaseMainUI as the base type, so
		// the MainUI metatable can chain to it.
		createTypeMetatable(l,constructor, typeof(MainUI),typeof(BaseMainUI));
	}
}
