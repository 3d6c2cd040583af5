/*
 * Exposes HashUtil.TryGetValue to Lua as one static function that picks an overload from the types
 * and count of the Lua arguments. Each branch converts the arguments and calls the matching C#
 * overload, passing the value by ref. It then returns the success flag followed by the updated
 * value or values. reg publishes the function under the HashUtil type table for a given Lua state.
 */
using System;
using System.Collections;
using LuaInterface;
using SLua;

public class Lua_HashUtil : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TryGetValue_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// Branches are tried in order and the first whose types match wins, so the bool,
			// string, int and float three-argument forms are tested before the two four-argument
			// forms. The third argument is the starting value that TryGetValue may overwrite
			// through ref.
			if (matchType(l, argc, 1, typeof(Hashtable), typeof(string), typeof(bool)))
			{
				Hashtable hs;
				checkType(l, 1, out hs);
				string key;
				checkType(l, 2, out key);
				bool value;
				checkType(l, 3, out value);
				bool ret = HashUtil.TryGetValue(hs, key, ref value);
				// Two results reach Lua, the flag first and then value, so a call such as
				// TryGetValue(t, "hp", 0) yields (found, value).
				pushValue(l, ret);
				pushValue(l, value);
				return 2;
			}
			if (matchType(l, argc, 1, typeof(Hashtable), typeof(string), typeof(string)))
			{
				Hashtable hs;
				checkType(l, 1, out hs);
				string key;
				checkType(l, 2, out key);
				string value;
				checkType(l, 3, out value);
				bool ret = HashUtil.TryGetValue(hs, key, ref value);
				pushValue(l, ret);
				pushValue(l, value);
				return 2;
			}
			if (matchType(l, argc, 1, typeof(Hashtable), typeof(string), typeof(int)))
			{
				Hashtable hs;
				checkType(l, 1, out hs);
				string key;
				checkType(l, 2, out key);
				int value;
				checkType(l, 3, out value);
				bool ret = HashUtil.TryGetValue(hs, key, ref value);
				pushValue(l, ret);
				pushValue(l, value);
				return 2;
			}
			if (matchType(l, argc, 1, typeof(Hashtable), typeof(string), typeof(float)))
			{
				Hashtable hs;
				checkType(l, 1, out hs);
				string key;
				checkType(l, 2, out key);
				float value;
				checkType(l, 3, out value);
				bool ret = HashUtil.TryGetValue(hs, key, ref value);
				pushValue(l, ret);
				pushValue(l, value);
				return 2;
			}
			if (matchType(l, argc, 1, typeof(Hashtable), typeof(string), typeof(float), typeof(float)))
			{
				Hashtable hs;
				checkType(l, 1, out hs);
				string key;
				checkType(l, 2, out key);
				float value;
				checkType(l, 3, out value);
				float value2;
				checkType(l, 4, out value2);
				bool ret = HashUtil.TryGetValue(hs, key, ref value, ref value2);
				pushValue(l, ret);
				pushValue(l, value);
				// The four-argument forms return three results: the flag, then both ref values in
				// argument order.
				pushValue(l, value2);
				return 3;
			}
			if (matchType(l, argc, 1, typeof(Hashtable), typeof(string), typeof(int), typeof(int)))
			{
				Hashtable hs;
				checkType(l, 1, out hs);
				string key;
				checkType(l, 2, out key);
				int value;
				checkType(l, 3, out value);
				int value2;
				checkType(l, 4, out value2);
				bool ret = HashUtil.TryGetValue(hs, key, ref value, ref value2);
				pushValue(l, ret);
				pushValue(l, value);
				pushValue(l, value2);
				return 3;
			}
			// Reached when no branch matched, for example a call with two or five arguments.
			LuaDLL.luaL_error(l, "No matched override function to call");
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
		getTypeTable(l, "HashUtil");
		addMember(l, TryGetValue_s);
		// Passing null instead of a constructor function registers no way to create HashUtil from
		// Lua.
		createTypeMetatable(l, null, typeof(HashUtil));
	}
}
