/*
 * Exposes the static Global class to Lua scripts through SLua: reg opens the type table named
 * "Global", attaches one C# callback per member, and closes it with createTypeMetatable, which
 * also receives constructor so Lua can create Global instances. Each callback reads its arguments
 * from the Lua stack at l, pushes any result and returns how many values it pushed: 1 for getters,
 * the constructor and getTypeIcon_s, and 0 for setters. Many getters push a literal written in
 * this file, while the read-write pairs and the remaining getters read or assign static members of
 * Global, so Lua and C# share one copy of that state. Every callback wraps its work in try/catch
 * and turns any exception into a Lua error carrying the exception text.
 */
using LuaInterface;
using SLua;
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds only static callbacks plus reg and declares no fields, so every piece of state these
/// methods touch lives in Global.
/// </summary>
public class Lua_Global : LuaObject
{
	/// <summary>
	/// Runs when Lua constructs a Global: builds an instance with the parameterless constructor,
	/// pushes it and reports one return value. It takes no arguments from the stack, and reg hands
	/// it to createTypeMetatable rather than registering it by name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		// result is the count of values this callback leaves on the Lua stack for its caller; the
		// same pattern is used by every callback below.
		int result;
		try
		{
			Global o = new Global();
			// The new instance is pushed before result is set, so if pushValue throws, the catch
			// path reports 0 instead.
			LuaObject.pushValue(l, o);
			result = 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error whose message is the exception's ToString output,
			// type, message and stack trace together, so a C# failure surfaces in the calling
			// script rather than escaping into native code.
			LuaDLL.luaL_error(l, e.ToString());
			// Only reached if luaL_error hands control back; 0 then tells Lua that nothing was
			// pushed.
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Static function taking one argument: the Lua value in slot 1 is read as an int id and passed
	/// to Global.getTypeIcon, and the returned string is pushed as the single result. For example,
	/// a Lua call with 7 leaves on the stack whatever string Global.getTypeIcon(7) returns, and the
	/// method returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getTypeIcon_s(IntPtr l)
	{
		int result;
		try
		{
			int id;
			// Slot 1 holds the first argument because this function is called without a self
			// value; if checkType throws because the argument cannot be read as an int,
			// getTypeIcon never runs and the catch converts the failure into a Lua error.
			LuaObject.checkType(l, 1, out id);
			string s = Global.getTypeIcon(id);
			// The string from getTypeIcon goes to pushValue unchanged; this method applies no
			// fallback of its own.
			LuaObject.pushValue(l, s);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for UILAYER_NAME. The string is written here rather than read from Global,
	/// so Lua sees this literal regardless of any Global member with the same name; changing one
	/// leaves the other as it was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UILAYER_NAME(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "UI");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for UITAG_NAME; like the other literal getters it ignores whatever is on the stack
	/// and always pushes the same string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_UITAG_NAME(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "_Property_");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes the literal for HERO_COLORBOX; because no Global lookup is involved, changing the
	/// value Lua sees means editing this line.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_HERO_COLORBOX(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "fangpinzhi");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for CARD_PRE; the trailing hyphen belongs to the pushed value, so any Lua code
	/// joining text onto it keeps the hyphen between the parts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CARD_PRE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "kapai-");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// First of eight ATLAS_ getters, each pushing one fixed string and each registered in reg with
	/// a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_UI(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "commonAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for ATLAS_ICON; its literal starts with a capital letter while ATLAS_UI's does not,
	/// and Lua string equality is case-sensitive, so the exact text matters to any comparison.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_ICON(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "IconAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for ATLAS_HERO, pushing its literal exactly as written.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_HERO(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "heroAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for ATLAS_NPC; the Lua key is ATLAS_NPC even though the literal itself reads
	/// differently.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_NPC(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "npcIconAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for ATLAS_TEXT; like ATLAS_ICON its literal begins with a capital letter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_TEXT(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "TextAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for ATLAS_RUNE, a fixed string with no dependency on Global.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_RUNE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "runeAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter for ATLAS_NUMBER, read-only and fixed like the rest of its group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_NUMBER(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "numberAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Last of the ATLAS_ getters; the value changes only by editing this line.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATLAS_CAMPAIGN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, "campaignAtlas");
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// First numeric constant: the int 3 goes through the int overload of pushValue, so Lua
	/// receives a number, not a string. Several other groups also use 3 (ITEMTYPE_SOUL, COUNTRY_WU,
	/// LANG_TYPE_CHT), so the value only has meaning together with the name it came from.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CAMPAIGN_MAXSTAR(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 3);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// CATEGORY_ getters push 1, 2 and 5 here and 10001 further down; ITEMTYPE_EQUIP is also 1, so
	/// a Lua test against one group's names cannot tell which group a value came from.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CATEGORY_ITEM(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2, the same number as ITEMTYPE_BOOK, COUNTRY_SHU and several other constants in this
	/// file.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CATEGORY_HERO(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 5, matching ITEMTYPE_RUNE, so the two rune constants compare equal in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CATEGORY_RUNE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 5);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 200; together with USER_ACTIVITY2 at 201 it sits apart from the other USER_ values,
	/// which fall between 101 and 112.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_ACTIVITY(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 200);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 201, one above USER_ACTIVITY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_ACTIVITY2(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 201);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// The key is spelled USER_ENERY both here and in reg, and Lua must use that exact spelling to
	/// reach the value 103.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_ENERY(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 103);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 102; the USER_ getters are not declared in numeric order, since USER_DIAMOND,
	/// declared next, pushes 101.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_GOLD(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 102);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 101, the lowest value in the 101 to 112 USER_ range.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_DIAMOND(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 101);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 104, which follows USER_ENERY's 103.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_EXP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 104);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 105.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_COIN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 105);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 106, the next in the USER_ sequence after USER_COIN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_ARENACOIN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 106);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 107.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_HEROEXP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 107);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 108; the different CATEGORY_SKILL getter further down pushes 10001, so the two cannot
	/// be swapped for each other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_SKILL(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 108);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 109.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_TALENT(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 109);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 110.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_UNIONEXP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 110);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 112, the highest value in the 101 to 112 USER_ range.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_USER_HONOR(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 112);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 10001. It is a CATEGORY_ constant but is declared, and registered in reg, after the
	/// USER_ block rather than beside CATEGORY_ITEM, CATEGORY_HERO and CATEGORY_RUNE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CATEGORY_SKILL(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 10001);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// ITEMTYPE_ getters push the consecutive ints 1 through 10 in declaration order, starting here
	/// with 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_EQUIP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_BOOK(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_SOUL(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 3);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_COST(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 4);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 5, equal to CATEGORY_RUNE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_RUNE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 5);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_EQUIPCHIP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 6);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_BOOKCHIP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 7);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 8.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_CHEST(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 8);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 9.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_EXCLUSIVE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 9);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 10, the last of the ITEMTYPE_ sequence and the same number as ATTR_SPEED.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEMTYPE_EXCLUSIVECHIP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 10);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes the int 3600 as it stands; this binding does no conversion or scaling on it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SHOP_WAITTIME(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 3600);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 1; the two ACTIVITY_ getters use 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ACTIVITY_MAGIC_FIND(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ACTIVITY_DRAW_CARD(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 0. In Lua every number, 0 included, counts as true, so an if test on this value alone
	/// cannot separate it from the other COUNTRY_ values; comparisons must use ==.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COUNTRY_OTHER(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 0);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 1; the COUNTRY_ values run 0 to 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COUNTRY_WEI(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COUNTRY_SHU(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 3, the highest COUNTRY_ value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COUNTRY_WU(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 3);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 1; the two SOUND_ getters use 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SOUND_MUSIC(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SOUND_VOICE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 1; the LANG_TYPE_ getters use 1 to 3 and none of them is 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LANG_TYPE_CHS(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LANG_TYPE_JP(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LANG_TYPE_CHT(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 3);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 1; the PLATFORM_TYPE_ pair uses 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PLATFORM_TYPE_IOS(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 2; the key is spelled PLATFORM_TYPE_ANDRIOD here and in reg, so Lua must use that
	/// spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PLATFORM_TYPE_ANDRIOD(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 2);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 10 as an int with no relation to any other getter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ATTR_SPEED(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 10);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 0; the same truthiness rule as COUNTRY_OTHER applies, so Lua must compare it with ==.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_RECHARGE_ENTRANCE_NORMAL(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 0);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Pushes 1; the key is spelled RECHARGE_ENTRANCE_MONTCHCARD here and in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_RECHARGE_ENTRANCE_MONTCHCARD(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, 1);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Getter half of the SERVERDATA pair. Unlike the literal getters it reads Global.SERVERDATA at
	/// each call, so an assignment made from either Lua or C# shows up on the next read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_SERVERDATA(IntPtr l)
	{
		int result;
		try
		{
			// Casting to object selects the object overload of pushValue, so the value reaches Lua
			// through that general path rather than an overload for ServerListData.
			LuaObject.pushValue(l, (object)Global.SERVERDATA);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Setter half of the SERVERDATA pair; Lua assignments to Global.SERVERDATA land here and
	/// replace the value that every C# reader of that member sees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_SERVERDATA(IntPtr l)
	{
		int result;
		try
		{
			ServerListData serverlistdata;
			// The assigned value is read from slot 2, with slot 1 left unread. If checkType
			// throws, the assignment below never runs and Global.SERVERDATA keeps its previous
			// value.
			LuaObject.checkType<ServerListData>(l, 2, out serverlistdata);
			Global.SERVERDATA = serverlistdata;
			// Setters push nothing, so they report 0 results on success as well as on failure.
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.hasLuaUI as a Lua boolean; it is the first of eight bool
	/// read-write pairs in this file.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_hasLuaUI(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.hasLuaUI);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores a Lua boolean into Global.hasLuaUI; because the value is read before the field is
	/// written, a failed read leaves the flag as it was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_hasLuaUI(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.hasLuaUI = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.swornFlag, shared with any C# code that reads the same member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_swornFlag(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.swornFlag);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.swornFlag from slot 2; the same flag is also readable through get_swornFlag
	/// straight after.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_swornFlag(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.swornFlag = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.mineFlag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_mineFlag(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.mineFlag);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.mineFlag; like every setter here it returns 0 whether or not the write
	/// happened.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_mineFlag(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.mineFlag = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.evaluateFlag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_evaluateFlag(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.evaluateFlag);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.evaluateFlag from the second stack slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_evaluateFlag(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.evaluateFlag = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.exclusiveFlag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_exclusiveFlag(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.exclusiveFlag);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.exclusiveFlag; a failed checkType leaves the previous value in place.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_exclusiveFlag(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.exclusiveFlag = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.honorFlag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_honorFlag(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.honorFlag);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.honorFlag from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_honorFlag(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.honorFlag = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.worldBossFlag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_worldBossFlag(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.worldBossFlag);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.worldBossFlag; the field is process-wide static state, so the change is
	/// visible to every Lua script and C# caller alike.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_worldBossFlag(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.worldBossFlag = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.LanguagePre string; this is a read-write string pair, unlike the
	/// fixed string getters at the top of the class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LanguagePre(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.LanguagePre);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Reads slot 2 as a string and stores it in Global.LanguagePre, replacing the previous value
	/// for all readers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_LanguagePre(IntPtr l)
	{
		int result;
		try
		{
			string languagePre;
			LuaObject.checkType(l, 2, out languagePre);
			Global.LanguagePre = languagePre;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the current Global.AssetBundleUI string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_AssetBundleUI(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.AssetBundleUI);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the string from slot 2 into Global.AssetBundleUI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_AssetBundleUI(IntPtr l)
	{
		int result;
		try
		{
			string assetBundleUI;
			LuaObject.checkType(l, 2, out assetBundleUI);
			Global.AssetBundleUI = assetBundleUI;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.showSpecBN, one of two int read-write pairs outside the FUNCTYPE_ and
	/// PUSHFUNC_ groups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_showSpecBN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.showSpecBN);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Reads slot 2 as an int and stores it in Global.showSpecBN; the int is stored as checkType
	/// returns it, with no range check here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_showSpecBN(IntPtr l)
	{
		int result;
		try
		{
			int showSpecBN;
			LuaObject.checkType(l, 2, out showSpecBN);
			Global.showSpecBN = showSpecBN;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.showSpecInheritBN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_showSpecInheritBN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.showSpecInheritBN);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Reads slot 2 as an int into Global.showSpecInheritBN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_showSpecInheritBN(IntPtr l)
	{
		int result;
		try
		{
			int showSpecInheritBN;
			LuaObject.checkType(l, 2, out showSpecInheritBN);
			Global.showSpecInheritBN = showSpecInheritBN;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.firstLoginSign, the last bool pair registered in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_firstLoginSign(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.firstLoginSign);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Writes Global.firstLoginSign from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_firstLoginSign(IntPtr l)
	{
		int result;
		try
		{
			bool flag;
			LuaObject.checkType(l, 2, out flag);
			Global.firstLoginSign = flag;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter that, unlike the literal getters, reads Global.HERO_CLASS at each call. The
	/// pushValue overload is chosen by the declared type of that member, and reg gives it no
	/// setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_HERO_CLASS(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.HERO_CLASS);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for Global.HERO_CLASSFK, read fresh each call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_HERO_CLASSFK(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.HERO_CLASSFK);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for Global.ITEM_QUALITY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ITEM_QUALITY(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.ITEM_QUALITY);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for Global.HERO_COUNTRY, separate from the fixed COUNTRY_ numbers above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_HERO_COUNTRY(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.HERO_COUNTRY);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for Global.MONEY_TYPE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MONEY_TYPE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.MONEY_TYPE);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for Global.ELEM_COLORS.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ELEM_COLORS(IntPtr l)
	{
		int result;
		try
		{
			// As with SERVERDATA, the object cast routes the value through the object overload of
			// pushValue.
			LuaObject.pushValue(l, (object)Global.ELEM_COLORS);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Read-only getter for Global.COLORS_STR, pushed without a cast, so overload resolution uses
	/// the member's declared type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_COLORS_STR(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.COLORS_STR);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// First of twelve FUNCTYPE_ read-write int pairs; each getter reads its Global member at call
	/// time, so these values can be changed at run time from Lua or C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_SUMMON(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_SUMMON);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_SUMMON.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_SUMMON(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_SUMMON;
			LuaObject.checkType(l, 2, out fUNCTYPE_SUMMON);
			Global.FUNCTYPE_SUMMON = fUNCTYPE_SUMMON;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_CAVE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_CAVE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_CAVE);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_CAVE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_CAVE(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_CAVE;
			LuaObject.checkType(l, 2, out fUNCTYPE_CAVE);
			Global.FUNCTYPE_CAVE = fUNCTYPE_CAVE;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_UNION.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_UNION(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_UNION);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_UNION.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_UNION(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_UNION;
			LuaObject.checkType(l, 2, out fUNCTYPE_UNION);
			Global.FUNCTYPE_UNION = fUNCTYPE_UNION;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_TRAINING.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_TRAINING(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_TRAINING);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_TRAINING.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_TRAINING(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_TRAINING;
			LuaObject.checkType(l, 2, out fUNCTYPE_TRAINING);
			Global.FUNCTYPE_TRAINING = fUNCTYPE_TRAINING;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_ENCHANT.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_ENCHANT(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_ENCHANT);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_ENCHANT.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_ENCHANT(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_ENCHANT;
			LuaObject.checkType(l, 2, out fUNCTYPE_ENCHANT);
			Global.FUNCTYPE_ENCHANT = fUNCTYPE_ENCHANT;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_ARENA.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_ARENA(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_ARENA);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_ARENA.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_ARENA(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_ARENA;
			LuaObject.checkType(l, 2, out fUNCTYPE_ARENA);
			Global.FUNCTYPE_ARENA = fUNCTYPE_ARENA;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_TALENT.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_TALENT(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_TALENT);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_TALENT.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_TALENT(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_TALENT;
			LuaObject.checkType(l, 2, out fUNCTYPE_TALENT);
			Global.FUNCTYPE_TALENT = fUNCTYPE_TALENT;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_JOURNEY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_JOURNEY(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_JOURNEY);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_JOURNEY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_JOURNEY(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_JOURNEY;
			LuaObject.checkType(l, 2, out fUNCTYPE_JOURNEY);
			Global.FUNCTYPE_JOURNEY = fUNCTYPE_JOURNEY;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_RUNE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_RUNE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_RUNE);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_RUNE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_RUNE(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_RUNE;
			LuaObject.checkType(l, 2, out fUNCTYPE_RUNE);
			Global.FUNCTYPE_RUNE = fUNCTYPE_RUNE;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_KEAL.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_KEAL(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_KEAL);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_KEAL.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_KEAL(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_KEAL;
			LuaObject.checkType(l, 2, out fUNCTYPE_KEAL);
			Global.FUNCTYPE_KEAL = fUNCTYPE_KEAL;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_SWORN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_SWORN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_SWORN);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_SWORN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_SWORN(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_SWORN;
			LuaObject.checkType(l, 2, out fUNCTYPE_SWORN);
			Global.FUNCTYPE_SWORN = fUNCTYPE_SWORN;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_MINE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_MINE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_MINE);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_MINE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_MINE(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_MINE;
			LuaObject.checkType(l, 2, out fUNCTYPE_MINE);
			Global.FUNCTYPE_MINE = fUNCTYPE_MINE;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_EXCLUSIVE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_EXCLUSIVE(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_EXCLUSIVE);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_EXCLUSIVE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_EXCLUSIVE(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_EXCLUSIVE;
			LuaObject.checkType(l, 2, out fUNCTYPE_EXCLUSIVE);
			Global.FUNCTYPE_EXCLUSIVE = fUNCTYPE_EXCLUSIVE;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.FUNCTYPE_HONOR, the last FUNCTYPE_ getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FUNCTYPE_HONOR(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.FUNCTYPE_HONOR);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.FUNCTYPE_HONOR.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_FUNCTYPE_HONOR(IntPtr l)
	{
		int result;
		try
		{
			int fUNCTYPE_HONOR;
			LuaObject.checkType(l, 2, out fUNCTYPE_HONOR);
			Global.FUNCTYPE_HONOR = fUNCTYPE_HONOR;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// First of five PUSHFUNC_ read-write int pairs, handled the same way as the FUNCTYPE_ pairs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PUSHFUNC_EAT12(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.PUSHFUNC_EAT12);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.PUSHFUNC_EAT12.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PUSHFUNC_EAT12(IntPtr l)
	{
		int result;
		try
		{
			// The local is named the same in all three EAT setters, but each one assigns to its
			// own Global member, so copying one setter to make another means changing only the
			// target field.
			int pUSHFUNC_EAT;
			LuaObject.checkType(l, 2, out pUSHFUNC_EAT);
			Global.PUSHFUNC_EAT12 = pUSHFUNC_EAT;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.PUSHFUNC_EAT18.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PUSHFUNC_EAT18(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.PUSHFUNC_EAT18);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.PUSHFUNC_EAT18, not EAT12 or EAT21.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PUSHFUNC_EAT18(IntPtr l)
	{
		int result;
		try
		{
			int pUSHFUNC_EAT;
			LuaObject.checkType(l, 2, out pUSHFUNC_EAT);
			Global.PUSHFUNC_EAT18 = pUSHFUNC_EAT;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.PUSHFUNC_EAT21.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PUSHFUNC_EAT21(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.PUSHFUNC_EAT21);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.PUSHFUNC_EAT21.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PUSHFUNC_EAT21(IntPtr l)
	{
		int result;
		try
		{
			int pUSHFUNC_EAT;
			LuaObject.checkType(l, 2, out pUSHFUNC_EAT);
			Global.PUSHFUNC_EAT21 = pUSHFUNC_EAT;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.PUSHFUNC_SKILL.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PUSHFUNC_SKILL(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.PUSHFUNC_SKILL);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.PUSHFUNC_SKILL.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PUSHFUNC_SKILL(IntPtr l)
	{
		int result;
		try
		{
			int pUSHFUNC_SKILL;
			LuaObject.checkType(l, 2, out pUSHFUNC_SKILL);
			Global.PUSHFUNC_SKILL = pUSHFUNC_SKILL;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns Global.PUSHFUNC_TAVERN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_PUSHFUNC_TAVERN(IntPtr l)
	{
		int result;
		try
		{
			LuaObject.pushValue(l, Global.PUSHFUNC_TAVERN);
			result = 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Stores the int from slot 2 into Global.PUSHFUNC_TAVERN.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_PUSHFUNC_TAVERN(IntPtr l)
	{
		int result;
		try
		{
			int pUSHFUNC_TAVERN;
			LuaObject.checkType(l, 2, out pUSHFUNC_TAVERN);
			Global.PUSHFUNC_TAVERN = pUSHFUNC_TAVERN;
			result = 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Builds the Lua-side Global type. getTypeTable has to come first and createTypeMetatable
	/// last, with every addMember in between, so that members attach to the table being built; the
	/// string passed to each addMember is the exact key Lua scripts use, which is why the odd
	/// spellings must match the Lua code.
	/// </summary>
	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Global");
		// getTypeIcon_s is added with the short addMember form, which takes no key string or
		// setter, unlike every other entry here.
		LuaObject.addMember(l, new LuaCSFunction(Lua_Global.getTypeIcon_s));
		// Literal getters are registered with a null setter; the trailing false is the same for
		// every named entry in this method.
		LuaObject.addMember(l, "UILAYER_NAME", new LuaCSFunction(Lua_Global.get_UILAYER_NAME), null, false);
		LuaObject.addMember(l, "UITAG_NAME", new LuaCSFunction(Lua_Global.get_UITAG_NAME), null, false);
		LuaObject.addMember(l, "HERO_COLORBOX", new LuaCSFunction(Lua_Global.get_HERO_COLORBOX), null, false);
		LuaObject.addMember(l, "CARD_PRE", new LuaCSFunction(Lua_Global.get_CARD_PRE), null, false);
		LuaObject.addMember(l, "ATLAS_UI", new LuaCSFunction(Lua_Global.get_ATLAS_UI), null, false);
		LuaObject.addMember(l, "ATLAS_ICON", new LuaCSFunction(Lua_Global.get_ATLAS_ICON), null, false);
		LuaObject.addMember(l, "ATLAS_HERO", new LuaCSFunction(Lua_Global.get_ATLAS_HERO), null, false);
		LuaObject.addMember(l, "ATLAS_NPC", new LuaCSFunction(Lua_Global.get_ATLAS_NPC), null, false);
		LuaObject.addMember(l, "ATLAS_TEXT", new LuaCSFunction(Lua_Global.get_ATLAS_TEXT), null, false);
		LuaObject.addMember(l, "ATLAS_RUNE", new LuaCSFunction(Lua_Global.get_ATLAS_RUNE), null, false);
		LuaObject.addMember(l, "ATLAS_NUMBER", new LuaCSFunction(Lua_Global.get_ATLAS_NUMBER), null, false);
		LuaObject.addMember(l, "ATLAS_CAMPAIGN", new LuaCSFunction(Lua_Global.get_ATLAS_CAMPAIGN), null, false);
		LuaObject.addMember(l, "CAMPAIGN_MAXSTAR", new LuaCSFunction(Lua_Global.get_CAMPAIGN_MAXSTAR), null, false);
		LuaObject.addMember(l, "CATEGORY_ITEM", new LuaCSFunction(Lua_Global.get_CATEGORY_ITEM), null, false);
		LuaObject.addMember(l, "CATEGORY_HERO", new LuaCSFunction(Lua_Global.get_CATEGORY_HERO), null, false);
		LuaObject.addMember(l, "CATEGORY_RUNE", new LuaCSFunction(Lua_Global.get_CATEGORY_RUNE), null, false);
		LuaObject.addMember(l, "USER_ACTIVITY", new LuaCSFunction(Lua_Global.get_USER_ACTIVITY), null, false);
		LuaObject.addMember(l, "USER_ACTIVITY2", new LuaCSFunction(Lua_Global.get_USER_ACTIVITY2), null, false);
		LuaObject.addMember(l, "USER_ENERY", new LuaCSFunction(Lua_Global.get_USER_ENERY), null, false);
		LuaObject.addMember(l, "USER_GOLD", new LuaCSFunction(Lua_Global.get_USER_GOLD), null, false);
		LuaObject.addMember(l, "USER_DIAMOND", new LuaCSFunction(Lua_Global.get_USER_DIAMOND), null, false);
		LuaObject.addMember(l, "USER_EXP", new LuaCSFunction(Lua_Global.get_USER_EXP), null, false);
		LuaObject.addMember(l, "USER_COIN", new LuaCSFunction(Lua_Global.get_USER_COIN), null, false);
		LuaObject.addMember(l, "USER_ARENACOIN", new LuaCSFunction(Lua_Global.get_USER_ARENACOIN), null, false);
		LuaObject.addMember(l, "USER_HEROEXP", new LuaCSFunction(Lua_Global.get_USER_HEROEXP), null, false);
		LuaObject.addMember(l, "USER_SKILL", new LuaCSFunction(Lua_Global.get_USER_SKILL), null, false);
		LuaObject.addMember(l, "USER_TALENT", new LuaCSFunction(Lua_Global.get_USER_TALENT), null, false);
		LuaObject.addMember(l, "USER_UNIONEXP", new LuaCSFunction(Lua_Global.get_USER_UNIONEXP), null, false);
		LuaObject.addMember(l, "USER_HONOR", new LuaCSFunction(Lua_Global.get_USER_HONOR), null, false);
		LuaObject.addMember(l, "CATEGORY_SKILL", new LuaCSFunction(Lua_Global.get_CATEGORY_SKILL), null, false);
		LuaObject.addMember(l, "ITEMTYPE_EQUIP", new LuaCSFunction(Lua_Global.get_ITEMTYPE_EQUIP), null, false);
		LuaObject.addMember(l, "ITEMTYPE_BOOK", new LuaCSFunction(Lua_Global.get_ITEMTYPE_BOOK), null, false);
		LuaObject.addMember(l, "ITEMTYPE_SOUL", new LuaCSFunction(Lua_Global.get_ITEMTYPE_SOUL), null, false);
		LuaObject.addMember(l, "ITEMTYPE_COST", new LuaCSFunction(Lua_Global.get_ITEMTYPE_COST), null, false);
		LuaObject.addMember(l, "ITEMTYPE_RUNE", new LuaCSFunction(Lua_Global.get_ITEMTYPE_RUNE), null, false);
		LuaObject.addMember(l, "ITEMTYPE_EQUIPCHIP", new LuaCSFunction(Lua_Global.get_ITEMTYPE_EQUIPCHIP), null, false);
		LuaObject.addMember(l, "ITEMTYPE_BOOKCHIP", new LuaCSFunction(Lua_Global.get_ITEMTYPE_BOOKCHIP), null, false);
		LuaObject.addMember(l, "ITEMTYPE_CHEST", new LuaCSFunction(Lua_Global.get_ITEMTYPE_CHEST), null, false);
		LuaObject.addMember(l, "ITEMTYPE_EXCLUSIVE", new LuaCSFunction(Lua_Global.get_ITEMTYPE_EXCLUSIVE), null, false);
		LuaObject.addMember(l, "ITEMTYPE_EXCLUSIVECHIP", new LuaCSFunction(Lua_Global.get_ITEMTYPE_EXCLUSIVECHIP), null, false);
		LuaObject.addMember(l, "SHOP_WAITTIME", new LuaCSFunction(Lua_Global.get_SHOP_WAITTIME), null, false);
		LuaObject.addMember(l, "ACTIVITY_MAGIC_FIND", new LuaCSFunction(Lua_Global.get_ACTIVITY_MAGIC_FIND), null, false);
		LuaObject.addMember(l, "ACTIVITY_DRAW_CARD", new LuaCSFunction(Lua_Global.get_ACTIVITY_DRAW_CARD), null, false);
		LuaObject.addMember(l, "COUNTRY_OTHER", new LuaCSFunction(Lua_Global.get_COUNTRY_OTHER), null, false);
		LuaObject.addMember(l, "COUNTRY_WEI", new LuaCSFunction(Lua_Global.get_COUNTRY_WEI), null, false);
		LuaObject.addMember(l, "COUNTRY_SHU", new LuaCSFunction(Lua_Global.get_COUNTRY_SHU), null, false);
		LuaObject.addMember(l, "COUNTRY_WU", new LuaCSFunction(Lua_Global.get_COUNTRY_WU), null, false);
		LuaObject.addMember(l, "SOUND_MUSIC", new LuaCSFunction(Lua_Global.get_SOUND_MUSIC), null, false);
		LuaObject.addMember(l, "SOUND_VOICE", new LuaCSFunction(Lua_Global.get_SOUND_VOICE), null, false);
		LuaObject.addMember(l, "LANG_TYPE_CHS", new LuaCSFunction(Lua_Global.get_LANG_TYPE_CHS), null, false);
		LuaObject.addMember(l, "LANG_TYPE_JP", new LuaCSFunction(Lua_Global.get_LANG_TYPE_JP), null, false);
		LuaObject.addMember(l, "LANG_TYPE_CHT", new LuaCSFunction(Lua_Global.get_LANG_TYPE_CHT), null, false);
		LuaObject.addMember(l, "PLATFORM_TYPE_IOS", new LuaCSFunction(Lua_Global.get_PLATFORM_TYPE_IOS), null, false);
		LuaObject.addMember(l, "PLATFORM_TYPE_ANDRIOD", new LuaCSFunction(Lua_Global.get_PLATFORM_TYPE_ANDRIOD), null, false);
		LuaObject.addMember(l, "ATTR_SPEED", new LuaCSFunction(Lua_Global.get_ATTR_SPEED), null, false);
		LuaObject.addMember(l, "RECHARGE_ENTRANCE_NORMAL", new LuaCSFunction(Lua_Global.get_RECHARGE_ENTRANCE_NORMAL), null, false);
		LuaObject.addMember(l, "RECHARGE_ENTRANCE_MONTCHCARD", new LuaCSFunction(Lua_Global.get_RECHARGE_ENTRANCE_MONTCHCARD), null, false);
		// From here on, entries that pass a second callback are read-write pairs backed by Global
		// members; each key must name a matching get_ and set_ pair in this class.
		LuaObject.addMember(l, "SERVERDATA", new LuaCSFunction(Lua_Global.get_SERVERDATA), new LuaCSFunction(Lua_Global.set_SERVERDATA), false);
		LuaObject.addMember(l, "hasLuaUI", new LuaCSFunction(Lua_Global.get_hasLuaUI), new LuaCSFunction(Lua_Global.set_hasLuaUI), false);
		LuaObject.addMember(l, "swornFlag", new LuaCSFunction(Lua_Global.get_swornFlag), new LuaCSFunction(Lua_Global.set_swornFlag), false);
		LuaObject.addMember(l, "mineFlag", new LuaCSFunction(Lua_Global.get_mineFlag), new LuaCSFunction(Lua_Global.set_mineFlag), false);
		LuaObject.addMember(l, "evaluateFlag", new LuaCSFunction(Lua_Global.get_evaluateFlag), new LuaCSFunction(Lua_Global.set_evaluateFlag), false);
		LuaObject.addMember(l, "exclusiveFlag", new LuaCSFunction(Lua_Global.get_exclusiveFlag), new LuaCSFunction(Lua_Global.set_exclusiveFlag), false);
		LuaObject.addMember(l, "honorFlag", new LuaCSFunction(Lua_Global.get_honorFlag), new LuaCSFunction(Lua_Global.set_honorFlag), false);
		LuaObject.addMember(l, "worldBossFlag", new LuaCSFunction(Lua_Global.get_worldBossFlag), new LuaCSFunction(Lua_Global.set_worldBossFlag), false);
		LuaObject.addMember(l, "LanguagePre", new LuaCSFunction(Lua_Global.get_LanguagePre), new LuaCSFunction(Lua_Global.set_LanguagePre), false);
		LuaObject.addMember(l, "AssetBundleUI", new LuaCSFunction(Lua_Global.get_AssetBundleUI), new LuaCSFunction(Lua_Global.set_AssetBundleUI), false);
		LuaObject.addMember(l, "showSpecBN", new LuaCSFunction(Lua_Global.get_showSpecBN), new LuaCSFunction(Lua_Global.set_showSpecBN), false);
		LuaObject.addMember(l, "showSpecInheritBN", new LuaCSFunction(Lua_Global.get_showSpecInheritBN), new LuaCSFunction(Lua_Global.set_showSpecInheritBN), false);
		LuaObject.addMember(l, "firstLoginSign", new LuaCSFunction(Lua_Global.get_firstLoginSign), new LuaCSFunction(Lua_Global.set_firstLoginSign), false);
		// These getters read Global members yet are registered with a null setter, so this binding
		// gives Lua no setter for them.
		LuaObject.addMember(l, "HERO_CLASS", new LuaCSFunction(Lua_Global.get_HERO_CLASS), null, false);
		LuaObject.addMember(l, "HERO_CLASSFK", new LuaCSFunction(Lua_Global.get_HERO_CLASSFK), null, false);
		LuaObject.addMember(l, "ITEM_QUALITY", new LuaCSFunction(Lua_Global.get_ITEM_QUALITY), null, false);
		LuaObject.addMember(l, "HERO_COUNTRY", new LuaCSFunction(Lua_Global.get_HERO_COUNTRY), null, false);
		LuaObject.addMember(l, "MONEY_TYPE", new LuaCSFunction(Lua_Global.get_MONEY_TYPE), null, false);
		LuaObject.addMember(l, "ELEM_COLORS", new LuaCSFunction(Lua_Global.get_ELEM_COLORS), null, false);
		LuaObject.addMember(l, "COLORS_STR", new LuaCSFunction(Lua_Global.get_COLORS_STR), null, false);
		LuaObject.addMember(l, "FUNCTYPE_SUMMON", new LuaCSFunction(Lua_Global.get_FUNCTYPE_SUMMON), new LuaCSFunction(Lua_Global.set_FUNCTYPE_SUMMON), false);
		LuaObject.addMember(l, "FUNCTYPE_CAVE", new LuaCSFunction(Lua_Global.get_FUNCTYPE_CAVE), new LuaCSFunction(Lua_Global.set_FUNCTYPE_CAVE), false);
		LuaObject.addMember(l, "FUNCTYPE_UNION", new LuaCSFunction(Lua_Global.get_FUNCTYPE_UNION), new LuaCSFunction(Lua_Global.set_FUNCTYPE_UNION), false);
		LuaObject.addMember(l, "FUNCTYPE_TRAINING", new LuaCSFunction(Lua_Global.get_FUNCTYPE_TRAINING), new LuaCSFunction(Lua_Global.set_FUNCTYPE_TRAINING), false);
		LuaObject.addMember(l, "FUNCTYPE_ENCHANT", new LuaCSFunction(Lua_Global.get_FUNCTYPE_ENCHANT), new LuaCSFunction(Lua_Global.set_FUNCTYPE_ENCHANT), false);
		LuaObject.addMember(l, "FUNCTYPE_ARENA", new LuaCSFunction(Lua_Global.get_FUNCTYPE_ARENA), new LuaCSFunction(Lua_Global.set_FUNCTYPE_ARENA), false);
		LuaObject.addMember(l, "FUNCTYPE_TALENT", new LuaCSFunction(Lua_Global.get_FUNCTYPE_TALENT), new LuaCSFunction(Lua_Global.set_FUNCTYPE_TALENT), false);
		LuaObject.addMember(l, "FUNCTYPE_JOURNEY", new LuaCSFunction(Lua_Global.get_FUNCTYPE_JOURNEY), new LuaCSFunction(Lua_Global.set_FUNCTYPE_JOURNEY), false);
		LuaObject.addMember(l, "FUNCTYPE_RUNE", new LuaCSFunction(Lua_Global.get_FUNCTYPE_RUNE), new LuaCSFunction(Lua_Global.set_FUNCTYPE_RUNE), false);
		LuaObject.addMember(l, "FUNCTYPE_KEAL", new LuaCSFunction(Lua_Global.get_FUNCTYPE_KEAL), new LuaCSFunction(Lua_Global.set_FUNCTYPE_KEAL), false);
		LuaObject.addMember(l, "FUNCTYPE_SWORN", new LuaCSFunction(Lua_Global.get_FUNCTYPE_SWORN), new LuaCSFunction(Lua_Global.set_FUNCTYPE_SWORN), false);
		LuaObject.addMember(l, "FUNCTYPE_MINE", new LuaCSFunction(Lua_Global.get_FUNCTYPE_MINE), new LuaCSFunction(Lua_Global.set_FUNCTYPE_MINE), false);
		LuaObject.addMember(l, "FUNCTYPE_EXCLUSIVE", new LuaCSFunction(Lua_Global.get_FUNCTYPE_EXCLUSIVE), new LuaCSFunction(Lua_Global.set_FUNCTYPE_EXCLUSIVE), false);
		LuaObject.addMember(l, "FUNCTYPE_HONOR", new LuaCSFunction(Lua_Global.get_FUNCTYPE_HONOR), new LuaCSFunction(Lua_Global.set_FUNCTYPE_HONOR), false);
		LuaObject.addMember(l, "PUSHFUNC_EAT12", new LuaCSFunction(Lua_Global.get_PUSHFUNC_EAT12), new LuaCSFunction(Lua_Global.set_PUSHFUNC_EAT12), false);
		LuaObject.addMember(l, "PUSHFUNC_EAT18", new LuaCSFunction(Lua_Global.get_PUSHFUNC_EAT18), new LuaCSFunction(Lua_Global.set_PUSHFUNC_EAT18), false);
		LuaObject.addMember(l, "PUSHFUNC_EAT21", new LuaCSFunction(Lua_Global.get_PUSHFUNC_EAT21), new LuaCSFunction(Lua_Global.set_PUSHFUNC_EAT21), false);
		LuaObject.addMember(l, "PUSHFUNC_SKILL", new LuaCSFunction(Lua_Global.get_PUSHFUNC_SKILL), new LuaCSFunction(Lua_Global.set_PUSHFUNC_SKILL), false);
		LuaObject.addMember(l, "PUSHFUNC_TAVERN", new LuaCSFunction(Lua_Global.get_PUSHFUNC_TAVERN), new LuaCSFunction(Lua_Global.set_PUSHFUNC_TAVERN), false);
		// Finishes the type, passing constructor as the creation callback and typeof(Global) as
		// the C# type the Lua table stands for.
		LuaObject.createTypeMetatable(l, new LuaCSFunction(Lua_Global.constructor), typeof(Global));
	}
}
