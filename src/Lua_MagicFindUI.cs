/*
 * Binds MagicFindUI to Lua with a constructor, an instance refresh, the static instance field, and
 * four instance fields: activityItem, isSelected, awardToolTip and toolTip. Each field has a
 * getter and a setter. Getters push the field's current value. Setters convert slot 2 to the
 * field's declared type, assign it and return no values. reg publishes these members and sets
 * BaseMagicFindUI as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MagicFindUI : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			MagicFindUI o = new MagicFindUI();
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
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			// refresh takes no arguments, so anything Lua passes after the receiver is left
			// unread.
			self.refresh();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l)
	{
		try
		{
			pushValue(l, MagicFindUI.instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_instance(IntPtr l)
	{
		try
		{
			MagicFindUI v;
			// Writes the shared static field. The value comes from slot 2, as in the instance
			// setters where slot 1 holds the receiver; slot 1 is not read here.
			checkType(l, 2, out v);
			MagicFindUI.instance = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_activityItem(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			pushValue(l, self.activityItem);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_activityItem(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			ActivityCfgData v;
			// If the value cannot be converted to ActivityCfgData, the assignment below is not
			// reached and the field keeps its old value.
			checkType(l, 2, out v);
			self.activityItem = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSelected(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			pushValue(l, self.isSelected);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSelected(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			bool v;
			checkType(l, 2, out v);
			// isSelected is stored as given; nothing here calls refresh, so any view update has to
			// be triggered separately.
			self.isSelected = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_awardToolTip(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			pushValue(l, self.awardToolTip);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_awardToolTip(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			// awardToolTip takes the ItemToolTip type, while toolTip below takes UITooltip. Each
			// setter converts to its own field's type.
			ItemToolTip v;
			checkType(l, 2, out v);
			self.awardToolTip = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_toolTip(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			pushValue(l, self.toolTip);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_toolTip(IntPtr l)
	{
		try
		{
			MagicFindUI self = (MagicFindUI)checkSelf(l);
			UITooltip v;
			checkType(l, 2, out v);
			self.toolTip = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		getTypeTable(l, "MagicFindUI");
		addMember(l, refresh);
		// Only instance is registered with false, which makes it static. The other four fields use
		// true and live on each object.
		addMember(l, "instance", get_instance, set_instance, false);
		addMember(l, "activityItem", get_activityItem, set_activityItem, true);
		addMember(l, "isSelected", get_isSelected, set_isSelected, true);
		addMember(l, "awardToolTip", get_awardToolTip, set_awardToolTip, true);
		addMember(l, "toolTip", get_toolTip, set_toolTip, true);
		// Members not found on this binding are looked up on BaseMagicFindUI through the parent
		// link.
		createTypeMetatable(l, constructor, typeof(MagicFindUI), typeof(BaseMagicFindUI));
	}
}
