/*
 * Static wrapper around a single SLua LuaSvr. Run starts it once and installs LoadFile as the
 * loader, so scripts come from Lua/ assets. GetObject and GetFunction return null until the server
 * exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using SLua;

namespace Spark.Lua
{
	public static class LuaVM
	{
		public static void AddPackagePath(string path)
		{
			// Null, empty and duplicate paths are ignored.
			if (string.IsNullOrEmpty(path))
				return;
			if (!m_PackagePathList.Contains(path))
				m_PackagePathList.Add(path);
		}

		public static void Run(string main)
		{
			// Later calls are ignored, even when they pass a different main script.
			if (m_Running)
				return;
			m_Running = true;
			LuaState.loaderDelegate = LoadFile;
			m_LuaSvr = new LuaSvr(main);
		}

		public static object GetObject(string key)
		{
			if (m_LuaSvr == null)
				return null;
			return m_LuaSvr.luaState.getObject(key);
		}

		public static SLua.LuaFunction GetFunction(string key)
		{
			if (m_LuaSvr == null)
				return null;
            return m_LuaSvr.luaState.getFunction(key);
		}

        public static LuaTable Call(LuaTable t)
        {
            // Saves the stack top, calls the table's referenced value with no arguments and one
            // result, and keeps that result as a new registry reference. It then restores the top,
            // so the stack is left as it was found.
            int n = LuaDLL.lua_gettop(t.L);
            LuaDLL.lua_getref(t.L, t.Ref);
            LuaDLL.lua_call(t.L, 0, 1);
            int r = LuaDLL.luaL_ref(t.L, LuaIndexes.LUA_REGISTRYINDEX);
            LuaTable t1 = new LuaTable(t.L, r);
            LuaDLL.lua_settop(t.L, n);
            return t1;
        }
        
        public static void CallMethod(LuaTable t, string name, params object[] args)
        {
            // Empties the whole stack of t's state before the call.
            LuaDLL.lua_settop(t.L, 0);
            ((SLua.LuaFunction)t[name]).call(args);
        }

		static byte[] LoadFile(string filename)
		{
			var file = Assets.Load<TextAsset>("Lua/"+filename, "lua");
			return (file != null) ? file.bytes : null;
		}

		static bool m_Running = false;
		static LuaSvr m_LuaSvr = null;
		static List<string> m_PackagePathList = new List<string>();
	}
}
