/*
 * Exposes the game class UserUnionData to Lua scripts through SLua. Each static wrapper takes the
 * raw Lua state pointer, reads the target object and arguments from the Lua stack, calls the
 * matching C# member, pushes any result back and returns how many values it pushed. reg builds the
 * Lua type: it adds every method wrapper, then each field or constant as a named property with a
 * getter and an optional setter, and finally creates the metatable with the constructor and Data
 * as the parent type. All state lives in UserUnionData itself, reached through self for instance
 * fields and through the class for static ones. Any exception from a call is turned into a Lua
 * error.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from SLua.LuaObject so the helpers reg calls without a prefix (getTypeTable, addMember,
/// createTypeMetatable) resolve to the inherited static members; the wrappers reach the same
/// helpers fully qualified.
/// </summary>
public class Lua_UserUnionData : SLua.LuaObject
{
	/// <summary>
	/// Holds no state and does nothing; every wrapper and reg are static, so no instance of this
	/// class is needed for the binding to work.
	/// </summary>
	public Lua_UserUnionData()
	{
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks each wrapper as a callback that native Lua code may
	/// call directly, which ahead-of-time compiled Unity platforms require for static methods
	/// passed as LuaCSFunction; every wrapper below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		UserUnionData lt_ret;
		try
		{
			lt_ret = new UserUnionData();
			SLua.LuaObject.pushValue(l, lt_ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// Converts any exception into a Lua error whose message is the full
			// Exception.ToString() text, type, message and stack trace, so a C# failure surfaces
			// in the Lua script instead of unwinding into native code; every wrapper repeats this
			// pattern.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		// Reached only if luaL_error hands control back; it also gives every code path a return
		// value, and 0 means Lua sees no results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CheckApply(System.IntPtr l)
	{
		try
		{
			// checkSelf reads stack index 1; if that value is not a UserUnionData, the cast throws
			// InvalidCastException, which the catch turns into a Lua error.
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// Arguments of instance methods start at index 2 because index 1 is taken by self; the
			// value is converted to Int32 before the call.
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.CheckApply(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int gotoUnion(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.gotoUnion();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshPanel(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			self.refreshPanel(a1);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int isManager(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.isManager();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int joinUnionIn24(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.joinUnionIn24();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getPositionNum(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getPositionNum(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getMemberById(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getMemberById(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int checkJoin(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.checkJoin();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int quitUnion(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			self.quitUnion();
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int quitUnionHandler(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			self.quitUnionHandler(a1);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int AddUnionExp(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.AddUnionExp(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getUnionWarById(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getUnionWarById(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getUnionWarCountById(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getUnionWarCountById(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getWarEquipApply(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.getWarEquipApply();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getUnionWarBossById(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getUnionWarBossById(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int bossList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.bossList();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int showBossId(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.showBossId();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CheckLevelup(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.CheckLevelup();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int refreshCDTimes(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			self.refreshCDTimes();
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int genertime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			self.genertime(a1);
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getStep(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.getStep();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getNextJoinTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.getNextJoinTime();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getChaosgvgInfo(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.getChaosgvgInfo();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getTimerFromStep(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getTimerFromStep(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getChaosgvgAward(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			var ret = self.getChaosgvgAward();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getStepRuleTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			var ret = self.getStepRuleTime(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int getNpcInfo_s(System.IntPtr l)
	{
		try
		{
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			var ret = UserUnionData.getNpcInfo(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int UnionErrorHandler_s(System.IntPtr l)
	{
		try
		{
			System.String a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			var ret = UserUnionData.UnionErrorHandler(a1);
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_STEP_MAX(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.STEP_MAX);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_flagshow(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.flagshow);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_flagshow(System.IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			// Writes the class-level field, so the change is seen through every UserUnionData
			// instance and every later Lua read.
			UserUnionData.flagshow=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_WAR_CHAPTERID(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.WAR_CHAPTERID);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_APPLY_LIMIT(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.APPLY_LIMIT);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CREATE_LEVEL(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.CREATE_LEVEL);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CREATE_GOLD_COST(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.CREATE_GOLD_COST);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_VICECHAIRMAN_LIMIT(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.VICECHAIRMAN_LIMIT);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TITLE_CHAIRMAN(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.TITLE_CHAIRMAN);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TITLE_VICECHAIRMAN(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.TITLE_VICECHAIRMAN);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_TITLE_MEMEMBER(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.TITLE_MEMEMBER);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_DONATE_GOLD(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.DONATE_GOLD);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unions(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.unions);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unions(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			UnionData v;
			SLua.LuaObject.checkType(l,2,out v);
			self.unions=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// Pushes the unionList field as one Lua value; the paired setter replaces the field
			// with a whole list.
			SLua.LuaObject.pushValue(l,self.unionList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// The value at index 2 must convert to List<UnionData>; the field is then replaced as
			// a whole rather than merged.
			System.Collections.Generic.List<UnionData> v;
			SLua.LuaObject.checkType(l,2,out v);
			self.unionList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_memberList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// memberList, applyList and userapplyList are all List<UnionMemberData> fields exposed
			// with the same getter and setter shape.
			SLua.LuaObject.pushValue(l,self.memberList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_memberList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionMemberData> v;
			SLua.LuaObject.checkType(l,2,out v);
			self.memberList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_applyList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.applyList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_applyList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionMemberData> v;
			// Assigning from Lua replaces the whole applyList field with the converted list.
			SLua.LuaObject.checkType(l,2,out v);
			self.applyList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_userapplyList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.userapplyList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_userapplyList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionMemberData> v;
			// Same replacement rule for userapplyList: the converted List<UnionMemberData> becomes
			// the field's new value.
			SLua.LuaObject.checkType(l,2,out v);
			self.userapplyList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_warRpcTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// warRpcTime, unionRpcTime and uniongvgTime are Int32 instance fields, each with a
			// getter that pushes the number.
			SLua.LuaObject.pushValue(l,self.warRpcTime);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_warRpcTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// For a Lua assignment such as obj.warRpcTime = 10, index 1 holds obj and index 2
			// holds 10, so v becomes 10 and is stored on that object only.
			SLua.LuaObject.checkType(l,2,out v);
			self.warRpcTime=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionRpcTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.unionRpcTime);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionRpcTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the Int32 from index 2 into unionRpcTime on the object taken from index 1.
			self.unionRpcTime=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_uniongvgTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.uniongvgTime);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_uniongvgTime(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			// Stores the Int32 from index 2 into uniongvgTime; other instances keep their own
			// values.
			self.uniongvgTime=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionBossRecord(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// unionBossRecord, unionBoss and unionBossChallenge are list fields with separate
			// element types, each exposed with its own getter and setter.
			SLua.LuaObject.pushValue(l,self.unionBossRecord);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionBossRecord(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionBossRecordData> v;
			// The value must convert to List<UnionBossRecordData>; the field is replaced as a
			// whole.
			SLua.LuaObject.checkType(l,2,out v);
			self.unionBossRecord=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionBoss(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.unionBoss);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionBoss(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionBossData> v;
			// Replaces unionBoss with the List<UnionBossData> read from index 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.unionBoss=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionBossChallenge(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.unionBossChallenge);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionBossChallenge(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionBossChallengeData> v;
			// Replaces unionBossChallenge with the List<UnionBossChallengeData> read from index 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.unionBossChallenge=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionEquip(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// unionEquip and unionEquipApply are list fields with their own element types and the
			// same getter and setter shape.
			SLua.LuaObject.pushValue(l,self.unionEquip);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionEquip(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionEquipData> v;
			// Replaces unionEquip with the List<UnionEquipData> read from index 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.unionEquip=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_unionEquipApply(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.unionEquipApply);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_unionEquipApply(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionEquipApplyData> v;
			// Replaces unionEquipApply with the List<UnionEquipApplyData> read from index 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.unionEquipApply=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_chaosgvgTarget(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// chaosgvgTarget is a single UnionData, not a list, though it shares its type with the
			// unions field.
			SLua.LuaObject.pushValue(l,self.chaosgvgTarget);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_chaosgvgTarget(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			UnionData v;
			// The value at index 2 must convert to UnionData; it replaces chaosgvgTarget on this
			// instance only.
			SLua.LuaObject.checkType(l,2,out v);
			self.chaosgvgTarget=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_chaosgvgList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// chaosgvgList and chaosgvgTargetList share the element type UnionGvgData but are
			// separate fields with separate accessors.
			SLua.LuaObject.pushValue(l,self.chaosgvgList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_chaosgvgList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionGvgData> v;
			// Replaces chaosgvgList as a whole with the converted List<UnionGvgData>.
			SLua.LuaObject.checkType(l,2,out v);
			self.chaosgvgList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_chaosgvgTargetList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.chaosgvgTargetList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_chaosgvgTargetList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionGvgData> v;
			// Replaces chaosgvgTargetList; chaosgvgList is left as it was.
			SLua.LuaObject.checkType(l,2,out v);
			self.chaosgvgTargetList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_chaosRecortList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// chaosRecortList holds UnionGvgFightData elements and is exposed read-write like the
			// other lists.
			SLua.LuaObject.pushValue(l,self.chaosRecortList);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_chaosRecortList(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<UnionGvgFightData> v;
			// Replaces chaosRecortList with the List<UnionGvgFightData> read from index 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.chaosRecortList=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_curuserInfo(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			// curuserInfo is a single UnionMemberData, the same element type used by memberList
			// and the apply lists.
			SLua.LuaObject.pushValue(l,self.curuserInfo);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_curuserInfo(System.IntPtr l)
	{
		try
		{
			UserUnionData self = (UserUnionData)SLua.LuaObject.checkSelf(l);
			UnionMemberData v;
			// Replaces curuserInfo on the object from index 1 with the UnionMemberData read from
			// index 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.curuserInfo=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_CHOAS_TIME(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l,UserUnionData.CHOAS_TIME);
			return 1;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_CHOAS_TIME(System.IntPtr l)
	{
		try
		{
			// The value at index 2 must convert to List<Int32>; it replaces the static field for
			// all instances at once.
			System.Collections.Generic.List<System.Int32> v;
			SLua.LuaObject.checkType(l,2,out v);
			UserUnionData.CHOAS_TIME=v;
			return 0;
		}
		catch(System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Must be called once per Lua state before scripts use UserUnionData. Member names, getters,
	/// setters and the instance flag registered here must match the wrappers above; a wrapper left
	/// out of reg is unreachable from Lua.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Opens the type table under the Lua name UserUnionData; the addMember calls that follow
		// pass only the Lua state, with no table handle, so they depend on running between this
		// call and createTypeMetatable.
		getTypeTable(l,"UserUnionData");
		// Each method wrapper is added by delegate alone, so the Lua-visible name comes from the
		// wrapper itself and must stay in step with the C# member it calls.
		addMember(l,CheckApply);
		addMember(l,gotoUnion);
		addMember(l,refreshPanel);
		addMember(l,isManager);
		addMember(l,joinUnionIn24);
		addMember(l,getPositionNum);
		addMember(l,getMemberById);
		addMember(l,checkJoin);
		addMember(l,quitUnion);
		addMember(l,quitUnionHandler);
		addMember(l,AddUnionExp);
		addMember(l,getUnionWarById);
		addMember(l,getUnionWarCountById);
		addMember(l,getWarEquipApply);
		addMember(l,getUnionWarBossById);
		addMember(l,bossList);
		addMember(l,showBossId);
		addMember(l,CheckLevelup);
		addMember(l,refreshCDTimes);
		addMember(l,genertime);
		addMember(l,getStep);
		addMember(l,getNextJoinTime);
		addMember(l,getChaosgvgInfo);
		addMember(l,getTimerFromStep);
		addMember(l,getChaosgvgAward);
		addMember(l,getStepRuleTime);
		// The two _s wrappers are the static ones; they read arguments from index 1 and take no
		// self.
		addMember(l,getNpcInfo_s);
		addMember(l,UnionErrorHandler_s);
		// Property form: Lua name, getter, setter or null for read-only, then false for
		// class-level values that the getter reads without checkSelf.
		addMember(l,"STEP_MAX",get_STEP_MAX,null,false);
		// flagshow is the first static entry with a setter, so Lua can assign it; the other
		// class-level constants above and below stay read-only.
		addMember(l,"flagshow",get_flagshow,set_flagshow,false);
		addMember(l,"WAR_CHAPTERID",get_WAR_CHAPTERID,null,false);
		addMember(l,"APPLY_LIMIT",get_APPLY_LIMIT,null,false);
		addMember(l,"CREATE_LEVEL",get_CREATE_LEVEL,null,false);
		addMember(l,"CREATE_GOLD_COST",get_CREATE_GOLD_COST,null,false);
		addMember(l,"VICECHAIRMAN_LIMIT",get_VICECHAIRMAN_LIMIT,null,false);
		addMember(l,"TITLE_CHAIRMAN",get_TITLE_CHAIRMAN,null,false);
		addMember(l,"TITLE_VICECHAIRMAN",get_TITLE_VICECHAIRMAN,null,false);
		addMember(l,"TITLE_MEMEMBER",get_TITLE_MEMEMBER,null,false);
		addMember(l,"DONATE_GOLD",get_DONATE_GOLD,null,false);
		// From here, true marks per-instance fields whose getters and setters call checkSelf, so
		// they need an object at index 1.
		addMember(l,"unions",get_unions,set_unions,true);
		addMember(l,"unionList",get_unionList,set_unionList,true);
		addMember(l,"memberList",get_memberList,set_memberList,true);
		addMember(l,"applyList",get_applyList,set_applyList,true);
		addMember(l,"userapplyList",get_userapplyList,set_userapplyList,true);
		addMember(l,"warRpcTime",get_warRpcTime,set_warRpcTime,true);
		addMember(l,"unionRpcTime",get_unionRpcTime,set_unionRpcTime,true);
		addMember(l,"uniongvgTime",get_uniongvgTime,set_uniongvgTime,true);
		addMember(l,"unionBossRecord",get_unionBossRecord,set_unionBossRecord,true);
		addMember(l,"unionBoss",get_unionBoss,set_unionBoss,true);
		addMember(l,"unionBossChallenge",get_unionBossChallenge,set_unionBossChallenge,true);
		addMember(l,"unionEquip",get_unionEquip,set_unionEquip,true);
		addMember(l,"unionEquipApply",get_unionEquipApply,set_unionEquipApply,true);
		addMember(l,"chaosgvgTarget",get_chaosgvgTarget,set_chaosgvgTarget,true);
		addMember(l,"chaosgvgList",get_chaosgvgList,set_chaosgvgList,true);
		addMember(l,"chaosgvgTargetList",get_chaosgvgTargetList,set_chaosgvgTargetList,true);
		addMember(l,"chaosRecortList",get_chaosRecortList,set_chaosRecortList,true);
		addMember(l,"curuserInfo",get_curuserInfo,set_curuserInfo,true);
		// CHOAS_TIME is registered with false, matching its static getter and setter, and with a
		// setter, so Lua may replace the list.
		addMember(l,"CHOAS_TIME",get_CHOAS_TIME,set_CHOAS_TIME,false);
		// Runs last to finish the type opened by getTypeTable: it attaches the constructor wrapper
		// for Lua-side creation, binds the table to typeof(UserUnionData) and names typeof(Data)
		// as the parent type.
		createTypeMetatable(l,constructor, typeof(UserUnionData),typeof(Data));
	}
}
