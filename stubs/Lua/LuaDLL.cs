// Stands in for SLua's LuaInterface (LuaDLL, LuaIndexes, LuaCSFunction, MonoPInvokeCallbackAttribute)
// over KeraLua (Lua 5.4). Only the calls the game code makes are here.
// LuaDLL.EncryptData: the game's native encryption algorithm is not here; this stand-in returns
// the bytes unchanged (a copy), and the server stand-in reads them as they are.
using System;
using KeraLua;
using SLua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr luaState);

	/// <summary>Marks binding callbacks for the AOT compiler on the device; nothing to do here.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type) { }
	}

	public static class LuaIndexes
	{
		public static int LUA_REGISTRYINDEX = (int)LuaRegistry.Index;
	}

	public static class LuaDLL
	{
		/// <summary>
		/// A real luaL_error would longjmp through the .NET frames of the binding and crash the
		/// process. This one only records the message and returns: the dispatcher that called the
		/// binding hands it back to the Lua wrapper, which raises the error on the Lua side.
		/// </summary>
		public static int luaL_error(IntPtr l, string message)
		{
			LuaObject.pendingError = message ?? "error";
			return 0;
		}

		public static int lua_gettop(IntPtr l) { return Lua.FromIntPtr(l).GetTop(); }

		public static void lua_settop(IntPtr l, int top) { Lua.FromIntPtr(l).SetTop(top); }

		public static int luaL_ref(IntPtr l, int t) { return Lua.FromIntPtr(l).Ref((LuaRegistry)t); }

		public static void lua_getref(IntPtr l, int reference) { Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, reference); }

		/// <summary>Runs protected: a Lua error becomes a LuaException instead of a longjmp.</summary>
		public static void lua_call(IntPtr l, int nArgs, int nResults)
		{
			var L = Lua.FromIntPtr(l);
			if (L.PCall(nArgs, nResults, 0) != LuaStatus.OK)
			{
				string msg = LuaObject.toStr(L, -1);
				L.Pop(1);
				throw new LuaException(msg);
			}
		}

		/// <summary>Stand-in: the game's native algorithm is absent, so the data goes out unchanged.</summary>
		public static byte[] EncryptData(byte[] data, int mode)
		{
			return data == null ? new byte[0] : (byte[])data.Clone();
		}
	}
}
