/*
 * Binds ItemData to Lua with a constructor, instance getters that forward to the item's own
 * methods, two static factories and a read/write num field. Instance wrappers fetch the item with
 * checkSelf from stack slot 1 and read any argument from slot 2, while the _s statics read from
 * slot 1. Every wrapper turns a thrown exception into a Lua error carrying the exception text and
 * pushes no result in that case. reg publishes the members and links the type to ItemDataBase as
 * its parent.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ItemData : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			ItemData o = new ItemData();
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
	static public int getEquip(IntPtr l)
	{
		try
		{
			// checkSelf supplies the receiver from slot 1. If it is not an ItemData, the cast
			// throws and the catch below reports it to Lua.
			ItemData self = (ItemData)checkSelf(l);
			EquipInfoData ret = self.getEquip();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getHero(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			HeroInfoData ret = self.getHero();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetName(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			string ret = self.GetName();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getColorName(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			string ret = self.getColorName();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDesc(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			string ret = self.GetDesc();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIcon(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			string ret = self.GetIcon();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetQuality(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			int ret = self.GetQuality();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetID(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			int ret = self.GetID();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSubType(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			int ret = self.GetSubType();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemType(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			int ret = self.GetItemType();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetNumber(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			int ret = self.GetNumber();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsNew(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			bool ret = self.IsNew();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateFrom_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// The two object forms are tested before the three-number form. A value that satisfies
			// both IPackageData and ItemDataBase goes to the IPackageData overload because it is
			// checked first.
			if (matchType(l, argc, 1, typeof(IPackageData)))
			{
				IPackageData v;
				checkType(l, 1, out v);
				ItemData ret = ItemData.CreateFrom(v);
				pushValue(l, ret);
				return 1;
			}
			if (matchType(l, argc, 1, typeof(ItemDataBase)))
			{
				ItemDataBase v;
				checkType(l, 1, out v);
				ItemData ret = ItemData.CreateFrom(v);
				pushValue(l, ret);
				return 1;
			}
			// Unlike the branches above, this one checks only the argument count. Any three
			// arguments reach checkType, so a non-number fails during conversion instead of
			// reaching the no-match error below.
			if (argc == 3)
			{
				int tempId;
				checkType(l, 1, out tempId);
				int num;
				checkType(l, 2, out num);
				int ex;
				checkType(l, 3, out ex);
				// Arguments are passed in stack order: tempId from slot 1, num from slot 2, ex
				// from slot 3.
				ItemData ret = ItemData.CreateFrom(tempId, num, ex);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HeroToSoul_s(IntPtr l)
	{
		try
		{
			// HeroToSoul_s is static, so the item to convert is read from slot 1 rather than
			// through checkSelf.
			ItemData v;
			checkType(l, 1, out v);
			ItemData ret = ItemData.HeroToSoul(v);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_num(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			pushValue(l, self.num);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_num(IntPtr l)
	{
		try
		{
			ItemData self = (ItemData)checkSelf(l);
			int v;
			// The new value sits at slot 2, after the receiver. The setter pushes nothing, hence
			// the zero result.
			checkType(l, 2, out v);
			self.num = v;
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
		getTypeTable(l, "ItemData");
		addMember(l, getEquip);
		addMember(l, getHero);
		addMember(l, GetName);
		addMember(l, getColorName);
		addMember(l, GetDesc);
		addMember(l, GetIcon);
		addMember(l, GetQuality);
		addMember(l, GetID);
		addMember(l, GetSubType);
		addMember(l, GetItemType);
		addMember(l, GetNumber);
		addMember(l, IsNew);
		addMember(l, CreateFrom_s);
		addMember(l, HeroToSoul_s);
		// The final true registers num as an instance property, so Lua reads and writes it on an
		// ItemData object rather than on the type table.
		addMember(l, "num", get_num, set_num, true);
		// Passing ItemDataBase as the parent lets member lookups that miss here continue on the
		// base type's binding.
		createTypeMetatable(l, constructor, typeof(ItemData), typeof(ItemDataBase));
	}
}
