// Stands in for SLua's LuaDelegation over KeraLua: C# delegates of any type made from Lua
// functions (SLua generated one checkDelegate per delegate type; this one is generic).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;

namespace SLua
{
	public class LuaDelegation : LuaObject
	{
		static readonly Dictionary<(IntPtr, int, Type), Delegate> made = new Dictionary<(IntPtr, int, Type), Delegate>();
		static readonly MethodInfo invoke = typeof(LuaFunction).GetMethod("invoke", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// Returns the op for event-style setters: 0 assign (a function, or nil for null), 1 add and
		/// 2 remove, written in Lua as {"+=", f} and {"-=", f}. The same Lua function gives the same
		/// delegate each time, so a handler added from Lua can be removed again.
		/// </summary>
		public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : Delegate
		{
			var L = Lua.FromIntPtr(l);
			if (L.Type(p) != LuaType.Table)
			{
				ua = (T)check(L, p, typeof(T));
				return 0;
			}
			L.RawGetInteger(p, 1);
			string op = toStr(L, -1);
			L.RawGetInteger(p, 2);
			try { ua = (T)check(L, -1, typeof(T)); }
			finally { L.Pop(2); }
			if (op == "+=") return 1;
			if (op == "-=") return 2;
			throw new ArgumentException("delegate op must be \"+=\" or \"-=\", got " + op);
		}

		internal static Delegate make(Lua L, int i, Type t)
		{
			// One registry ref per Lua function (kept in H.funcs), one delegate per ref and type.
			IntPtr main = L.MainThread.Handle;
			getH(L, "funcs");
			L.PushCopy(i);
			int r;
			if (L.RawGet(-2) == LuaType.Number)
				r = (int)L.ToInteger(-1);
			else
			{
				L.PushCopy(i);
				r = L.Ref(LuaRegistry.Index);
				L.PushCopy(i);
				L.PushInteger(r);
				L.RawSet(-4);
			}
			L.Pop(2);
			if (made.TryGetValue((main, r, t), out Delegate d))
				return d;
			MethodInfo sig = t.GetMethod("Invoke");
			var ps = sig.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
			Expression body = Expression.Call(Expression.Constant(new LuaFunction(main, r)), invoke,
				Expression.Constant(sig.ReturnType),
				Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
			if (sig.ReturnType != typeof(void))
				body = Expression.Convert(body, sig.ReturnType);
			d = Expression.Lambda(t, body, ps).Compile();
			made[(main, r, t)] = d;
			return d;
		}
	}
}
