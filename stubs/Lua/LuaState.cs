// Stands in for SLua's LuaVar, LuaTable, LuaFunction, LuaState and LuaSvr over KeraLua (Lua 5.4):
// the state with a require loader fed by LuaState.loaderDelegate, references to Lua values, and
// the server that registers every Lua_* binding and runs the main script.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KeraLua;
using LuaInterface;

namespace SLua
{
	public class LuaVar
	{
		public IntPtr L;
		protected int valueref;
		public int Ref { get { return valueref; } }

		public LuaVar(IntPtr l, int r)
		{
			L = l;
			valueref = r;
		}
	}

	public class LuaTable : LuaVar
	{
		public LuaTable(IntPtr l, int r) : base(l, r) { }

		/// <summary>t[key], metamethods included (run protected).</summary>
		public object this[string key]
		{
			get
			{
				var lua = Lua.FromIntPtr(L);
				int top = lua.GetTop();
				try
				{
					LuaObject.getH(lua, "get");
					lua.RawGetInteger(LuaRegistry.Index, valueref);
					LuaObject.pushStr(lua, key);
					LuaDLL.lua_call(L, 2, 1);
					return LuaObject.toAny(lua, -1);
				}
				finally { lua.SetTop(top); }
			}
		}
	}

	public class LuaFunction : LuaVar
	{
		public LuaFunction(IntPtr l, int r) : base(l, r) { }

		/// <summary>Calls the function; returns null, its one result, or an object[] of several.</summary>
		public object call(params object[] args)
		{
			var lua = Lua.FromIntPtr(L);
			int top = lua.GetTop();
			try
			{
				int n = pushArgs(lua, args);
				LuaDLL.lua_call(L, n, -1);
				n = lua.GetTop() - top;
				if (n <= 1)
					return n == 0 ? null : LuaObject.toAny(lua, -1);
				var r = new object[n];
				for (int i = 0; i < n; i++)
					r[i] = LuaObject.toAny(lua, top + 1 + i);
				return r;
			}
			finally { lua.SetTop(top); }
		}

		/// <summary>Body of the delegates made by LuaDelegation: one result converted to ret.</summary>
		internal object invoke(Type ret, object[] args)
		{
			var lua = Lua.FromIntPtr(L);
			int top = lua.GetTop();
			try
			{
				LuaDLL.lua_call(L, pushArgs(lua, args), ret == typeof(void) ? 0 : 1);
				return ret == typeof(void) ? null : LuaObject.check(lua, -1, ret);
			}
			finally { lua.SetTop(top); }
		}

		int pushArgs(Lua lua, object[] args)
		{
			lua.RawGetInteger(LuaRegistry.Index, valueref);
			args = args ?? new object[0];
			foreach (object a in args)
				LuaObject.push(lua, a);
			return args.Length;
		}
	}

	public class LuaState
	{
		public delegate byte[] LoaderDelegate(string fn);
		/// <summary>Where scripts come from: main by its name, require("a.b") as "a/b".</summary>
		public static LoaderDelegate loaderDelegate;

		public IntPtr L;
		readonly Lua lua;
		static readonly LuaCSFunction searcher = Searcher;

		public LuaState()
		{
			lua = new Lua();
			L = lua.Handle;
			LuaObject.init(lua, searcher);
		}

		// package.searchers entry: the loaded chunk, or a note when the loader has no such script.
		static int Searcher(IntPtr l)
		{
			var L = Lua.FromIntPtr(l);
			string name = LuaObject.toStr(L, 1).Replace('.', '/');
			byte[] bytes = loaderDelegate == null ? null : loaderDelegate(name);
			if (bytes == null)
			{
				LuaObject.pushStr(L, "\n\tno script '" + name + "' from LuaState.loaderDelegate");
				return 1;
			}
			if (L.LoadBuffer(bytes, "@" + name) != LuaStatus.OK)
				throw new LuaException(LuaObject.toStr(L, -1));
			return 1;
		}

		/// <summary>Loads fn through the loader and runs it. A missing script or an error is logged.</summary>
		public object doFile(string fn)
		{
			byte[] bytes = loaderDelegate == null ? null : loaderDelegate(fn);
			if (bytes == null)
			{
				UnityEngine.Debug.Log("Lua: " + fn + " not found, not run");
				return null;
			}
			int top = lua.GetTop();
			try
			{
				if (lua.LoadBuffer(bytes, "@" + fn) != LuaStatus.OK)
					throw new LuaException(LuaObject.toStr(lua, -1));
				LuaDLL.lua_call(L, 0, 1);
				return LuaObject.toAny(lua, -1);
			}
			catch (LuaException e)
			{
				UnityEngine.Debug.LogError("Lua: " + fn + ": " + e.Message);
				return null;
			}
			finally { lua.SetTop(top); }
		}

		/// <summary>The global at key; a dotted key walks into tables ("a.b.c").</summary>
		public object getObject(string key)
		{
			int top = lua.GetTop();
			try
			{
				LuaObject.getH(lua, "path");
				LuaObject.pushStr(lua, key);
				LuaDLL.lua_call(L, 1, 1);
				return LuaObject.toAny(lua, -1);
			}
			finally { lua.SetTop(top); }
		}

		public LuaFunction getFunction(string key)
		{
			return getObject(key) as LuaFunction;
		}
	}

	public class LuaSvr
	{
		public LuaState luaState;

		/// <summary>
		/// Makes the state, runs every binding's reg (each class deriving LuaObject with a
		/// public static void reg(IntPtr), in all loaded assemblies, so scripts reach a bound
		/// class by its name), then runs main and its global main() if it defines one.
		/// </summary>
		public LuaSvr(string main)
		{
			luaState = new LuaState();
			foreach (MethodInfo reg in bindings())
			{
				try { reg.Invoke(null, new object[] { luaState.L }); }
				catch (Exception e) { UnityEngine.Debug.LogError("Lua: " + reg.DeclaringType.Name + ".reg failed: " + (e.InnerException ?? e)); }
				LuaDLL.lua_settop(luaState.L, 0);
			}
			if (main == null)
				return;
			luaState.doFile(main);
			try
			{
				LuaFunction f = luaState.getFunction("main");
				if (f != null)
					f.call();
			}
			catch (LuaException e) { UnityEngine.Debug.LogError("Lua: main(): " + e.Message); }
		}

		static IEnumerable<MethodInfo> bindings()
		{
			// Only loaded assemblies that reference this one can hold bindings (the game's is
			// loaded: LuaVM, which starts the server, is in it).
			string self = typeof(LuaObject).Assembly.GetName().Name;
			var found = new List<MethodInfo>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic || !a.GetReferencedAssemblies().Any(r => r.Name == self))
					continue;
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (Type t in types)
				{
					if (!t.IsSubclassOf(typeof(LuaObject)))
						continue;
					MethodInfo m = t.GetMethod("reg", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(IntPtr) }, null);
					if (m != null && m.ReturnType == typeof(void))
						found.Add(m);
				}
			}
			return found.OrderBy(m => m.DeclaringType.FullName, StringComparer.Ordinal);
		}
	}
}
