/*
 * Binds JourneyPanel to Lua with the instance methods Begin and refresh, an instance currentId
 * field, and the static field JourneyPanel.instance. Instance wrappers take the panel from slot 1
 * via checkSelf and their argument from slot 2. reg links the binding to BaseJourneyPanel as its
 * parent type.
 */
using System;
using System.Collections;
using LuaInterface;
using SLua;

public class Lua_JourneyPanel : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			JourneyPanel o = new JourneyPanel();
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
	static public int Begin(IntPtr l)
	{
		try
		{
			JourneyPanel self = (JourneyPanel)checkSelf(l);
			int level;
			checkType(l, 2, out level);
			// Begin's IEnumerator is handed to Lua as is. This wrapper does not advance it, so
			// driving it is up to the caller.
			IEnumerator ret = self.Begin(level);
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
	static public int refresh(IntPtr l)
	{
		try
		{
			JourneyPanel self = (JourneyPanel)checkSelf(l);
			bool isWorld;
			checkType(l, 2, out isWorld);
			self.refresh(isWorld);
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
			// There is no checkSelf here because instance is static, so the value is the same
			// whichever object or table Lua calls it on.
			pushValue(l, JourneyPanel.instance);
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
			JourneyPanel v;
			checkType(l, 2, out v);
			// Replaces the one shared reference, so every later get_instance call sees this value.
			JourneyPanel.instance = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentId(IntPtr l)
	{
		try
		{
			JourneyPanel self = (JourneyPanel)checkSelf(l);
			pushValue(l, self.currentId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentId(IntPtr l)
	{
		try
		{
			JourneyPanel self = (JourneyPanel)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.currentId = v;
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
		getTypeTable(l, "JourneyPanel");
		addMember(l, Begin);
		addMember(l, refresh);
		// false registers instance as a static member of the type table, while currentId below
		// uses true and belongs to each panel object.
		addMember(l, "instance", get_instance, set_instance, false);
		addMember(l, "currentId", get_currentId, set_currentId, true);
		createTypeMetatable(l, constructor, typeof(JourneyPanel), typeof(BaseJourneyPanel));
	}
}
