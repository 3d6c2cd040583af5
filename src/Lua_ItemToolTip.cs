/*
 * Binds ItemToolTip to Lua with a constructor, an instance refresh that takes an ItemData, and a
 * static Begin that returns a tooltip. reg attaches the binding under UITooltip as its parent
 * type.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_ItemToolTip : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			ItemToolTip o = new ItemToolTip();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int refresh(IntPtr l)
	{
		try
		{
			ItemToolTip self = (ItemToolTip)checkSelf(l);
			ItemData data;
			checkType(l, 2, out data);
			self.refresh(data);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Begin_s(IntPtr l)
	{
		try
		{
			// Arguments are read positionally from slot 1: left, then the Transform pos, then the
			// tooltip, then the item. Passing them in another order makes a conversion fail, which
			// surfaces as a Lua error.
			bool left;
			checkType(l, 1, out left);
			Transform pos;
			checkType(l, 2, out pos);
			ItemToolTip toolTip;
			checkType(l, 3, out toolTip);
			ItemData data;
			checkType(l, 4, out data);
			ItemToolTip ret = ItemToolTip.Begin(left, pos, toolTip, data);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		getTypeTable(l, "ItemToolTip");
		addMember(l, refresh);
		addMember(l, Begin_s);
		createTypeMetatable(l, constructor, typeof(ItemToolTip), typeof(UITooltip));
	}
}
