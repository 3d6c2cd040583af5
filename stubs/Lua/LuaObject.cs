// Stands in for SLua's LuaObject (the base of the generated Lua_* bindings) over KeraLua (Lua 5.4):
// type tables with a parent chain, C# objects as userdata (one userdata per object), value
// conversion both ways, overload matching, and the error path that keeps Lua errors from
// unwinding through .NET frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using LuaInterface;
using CFunction = KeraLua.LuaFunction;

namespace SLua
{
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message) { }
	}

	public class LuaObject
	{
		// Lua side of the bindings. Every C# function reaches Lua as wrap(cclosure): when the
		// closure returns the sentinel S and a message, the wrapper raises the error in Lua, so
		// no longjmp ever crosses a C# frame. Type records hold methods/getters/setters for
		// instances and statics; lookups walk the parent chain (resolved lazily by type name,
		// so registration order does not matter).
		const string prelude = @"
local S, tostr, gc, item, len, loader = ...
local H, classes = {}, {}
H.classes, H.funcs, H.cache = classes, {}, setmetatable({}, {__mode = 'v'})
local function chk(...)
	if (...) == S then error(select(2, ...), 2) end
	return ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
H.wrap = wrap
tostr, item, len = wrap(tostr), wrap(item), wrap(len)
H.generic = {__name = 'object', __index = item, __len = len, __tostring = tostr, __gc = gc}
table.insert(package.searchers, 2, wrap(loader))
function H.get(t, k) return t[k] end
function H.path(name)
	local v = _G
	for n in string.gmatch(name, '[^%.]+') do
		local tv = type(v)
		if tv ~= 'table' and tv ~= 'userdata' then return nil end
		v = v[n]
	end
	return v
end
function H.newrec(name)
	return {name = name, methods = {}, getters = {}, setters = {}, smethods = {}, sgetters = {}, ssetters = {}}
end
local function parent(c)
	local p = c.parent
	if p == nil then
		p = false
		for _, n in ipairs(c.bases) do
			if classes[n] then p = classes[n] break end
		end
		c.parent = p
	end
	return p
end
local function up(c, f, k)
	repeat
		local v = c[f][k]
		if v ~= nil then return v end
		c = parent(c)
	until not c
end
function H.finish(rec, ctor, ty, fullname, bases)
	for _, c in pairs(classes) do c.parent = nil end
	rec.bases = bases
	classes[fullname] = rec
	rec.mt = {
		__name = fullname, __tostring = tostr, __gc = gc,
		__index = function(o, k)
			local m = up(rec, 'methods', k)
			if m ~= nil then return m end
			local g = up(rec, 'getters', k)
			if g then return g(o) end
		end,
		__newindex = function(o, k, v)
			local s = up(rec, 'setters', k)
			if not s then error(""field '"" .. tostring(k) .. ""' of "" .. fullname .. "" cannot be set"", 2) end
			s(o, v)
		end,
	}
	local st = setmetatable({}, {
		__type = ty, __call = ctor,
		__index = function(t, k)
			local m = up(rec, 'smethods', k)
			if m ~= nil then return m end
			local g = up(rec, 'sgetters', k)
			if g then return g(t) end
		end,
		__newindex = function(t, k, v)
			local s = up(rec, 'ssetters', k)
			if s then s(t, v) else rawset(t, k, v) end
		end,
	})
	local t, names = _G, {}
	for n in string.gmatch(rec.name, '[^%.]+') do names[#names + 1] = n end
	for i = 1, #names - 1 do
		if rawget(t, names[i]) == nil then rawset(t, names[i], {}) end
		t = rawget(t, names[i])
	end
	rawset(t, names[#names], st)
end
return H
";

		// Set by LuaDLL.luaL_error (or a stray exception) during a call; read by Dispatch.
		[ThreadStatic] internal static string pendingError;
		static readonly IntPtr sentinel = new IntPtr(0x5E47);
		static readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
		static readonly Dictionary<int, object> objs = new Dictionary<int, object>();
		static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		static int lastId;
		static readonly CFunction dispatchFn = Dispatch, gcFn = Gc;
		static readonly LuaCSFunction tostringFn = ToStringCs, itemFn = Item, lenFn = Len;

		internal static void init(Lua L, LuaCSFunction loader)
		{
			if (L.LoadBuffer(Encoding.UTF8.GetBytes(prelude), "=slua") != LuaStatus.OK)
				throw new LuaException(toStr(L, -1));
			L.PushLightUserData(sentinel);
			pushRaw(L, tostringFn);
			L.PushCFunction(gcFn);
			pushRaw(L, itemFn);
			pushRaw(L, lenFn);
			pushRaw(L, loader);
			LuaDLL.lua_call(L.Handle, 6, 1);
			L.SetField((int)LuaRegistry.Index, "slua.H");
		}

		internal static void getH(Lua L, string field)
		{
			L.GetField((int)LuaRegistry.Index, "slua.H");
			L.GetField(-1, field);
			L.Remove(-2);
		}

		static void pushRaw(Lua L, LuaCSFunction f)
		{
			funcs.Add(f);
			L.PushInteger(funcs.Count - 1);
			L.PushCClosure(dispatchFn, 1);
		}

		static void pushFunc(Lua L, LuaCSFunction f)
		{
			if (f == null) { L.PushNil(); return; }
			getH(L, "wrap");
			pushRaw(L, f);
			LuaDLL.lua_call(L.Handle, 1, 1);
		}

		/// <summary>
		/// A real luaL_error never returns because it raises at once. Here the binding returns
		/// normally, and when it has left a message, or has thrown (the exception's full ToString
		/// text is taken), Dispatch drops the binding's result count and returns the sentinel and
		/// that message for the Lua wrapper to raise. The earlier pendingError is put back
		/// afterwards, so a nested binding call does not clear an outer call's message.
		/// </summary>
		static int Dispatch(IntPtr l)
		{
			var L = Lua.FromIntPtr(l);
			var f = funcs[(int)L.ToInteger(Lua.UpValueIndex(1))];
			string saved = pendingError;
			pendingError = null;
			int n = 0;
			try { n = f(l); }
			catch (Exception e) { pendingError = e.ToString(); }
			string err = pendingError;
			pendingError = saved;
			if (err == null)
				return n;
			L.PushLightUserData(sentinel);
			pushStr(L, err);
			return 2;
		}

		static int Gc(IntPtr l)
		{
			var L = Lua.FromIntPtr(l);
			if (L == null || L.RawLen(1) != 4)
				return 0;
			int id = Marshal.ReadInt32(L.ToUserData(1));
			if (objs.Remove(id, out object o) && ids.TryGetValue(o, out int cur) && cur == id)
				ids.Remove(o);
			return 0;
		}

		static int ToStringCs(IntPtr l)
		{
			pushValue(l, Convert.ToString(udObj(Lua.FromIntPtr(l), 1)));
			return 1;
		}

		// Objects of types with no binding: C# indexing of lists (0-based) and # for collections.
		static int Item(IntPtr l)
		{
			var L = Lua.FromIntPtr(l);
			var list = udObj(L, 1) as IList;
			if (list != null && L.IsInteger(2) && L.ToInteger(2) >= 0 && L.ToInteger(2) < list.Count)
				push(L, list[(int)L.ToInteger(2)]);
			else
				L.PushNil();
			return 1;
		}

		static int Len(IntPtr l)
		{
			var c = udObj(Lua.FromIntPtr(l), 1) as ICollection;
			pushValue(l, c == null ? 0 : c.Count);
			return 1;
		}

		// ---- type tables ----

		public static void getTypeTable(IntPtr l, string t)
		{
			var L = Lua.FromIntPtr(l);
			getH(L, "newrec");
			pushStr(L, t);
			LuaDLL.lua_call(l, 1, 1);
		}

		/// <summary>The Lua name is the method's name; an "_s" suffix marks a static and is dropped.</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			string name = func.Method.Name;
			bool isStatic = name.EndsWith("_s");
			setRec(Lua.FromIntPtr(l), isStatic ? "smethods" : "methods", isStatic ? name.Substring(0, name.Length - 2) : name, func);
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
		{
			var L = Lua.FromIntPtr(l);
			if (get != null)
				setRec(L, instance ? "getters" : "sgetters", name, get);
			if (set != null)
				setRec(L, instance ? "setters" : "ssetters", name, set);
		}

		static void setRec(Lua L, string part, string name, LuaCSFunction f)
		{
			L.GetField(-1, part);
			pushStr(L, name);
			pushFunc(L, f);
			L.RawSet(-3);
			L.Pop(1);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			createTypeMetatable(l, con, self, null);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			var L = Lua.FromIntPtr(l);
			getH(L, "finish");
			L.PushCopy(-2);
			pushFunc(L, con);
			pushObject(L, self);
			pushStr(L, self.FullName);
			L.NewTable();
			int n = 0;
			for (Type t = parent; t != null; t = t.BaseType)
			{
				pushStr(L, t.FullName);
				L.RawSetInteger(-2, ++n);
			}
			LuaDLL.lua_call(l, 5, 0);
			L.Pop(1);
		}

		// ---- C# to Lua ----

		public static void pushValue(IntPtr l, int v) { Lua.FromIntPtr(l).PushInteger(v); }
		public static void pushValue(IntPtr l, float v) { Lua.FromIntPtr(l).PushNumber(v); }
		public static void pushValue(IntPtr l, bool v) { Lua.FromIntPtr(l).PushBoolean(v); }
		public static void pushValue(IntPtr l, string v) { pushStr(Lua.FromIntPtr(l), v); }
		/// <summary>Engine objects have an implicit bool; this overload keeps them off pushValue(bool). Destroyed ones push nil.</summary>
		public static void pushValue(IntPtr l, UnityEngine.Object o) { push(Lua.FromIntPtr(l), o); }
		public static void pushValue(IntPtr l, object o) { push(Lua.FromIntPtr(l), o); }

		internal static void pushStr(Lua L, string s)
		{
			if (s == null) L.PushNil();
			else L.PushBuffer(Encoding.UTF8.GetBytes(s));
		}

		/// <summary>Numbers, strings and bools as Lua values, byte[] as a Lua string, other arrays as
		/// tables, LuaTable/LuaFunction as themselves, anything else (lists too) as userdata.</summary>
		internal static void push(Lua L, object o)
		{
			switch (o)
			{
				case null: L.PushNil(); return;
				case UnityEngine.Object u: if (u == null) L.PushNil(); else pushObject(L, u); return;
				case bool b: L.PushBoolean(b); return;
				case string s: pushStr(L, s); return;
				case float f: L.PushNumber(f); return;
				case double d: L.PushNumber(d); return;
				case Enum e: L.PushInteger(Convert.ToInt64(e)); return;
				case byte[] ba: L.PushBuffer(ba); return;
				case LuaVar v: L.RawGetInteger(LuaRegistry.Index, v.Ref); return;
				case Array a:
					L.CreateTable(a.Length, 0);
					for (int i = 0; i < a.Length; i++)
					{
						push(L, a.GetValue(i));
						L.RawSetInteger(-2, i + 1);
					}
					return;
			}
			if (o.GetType().IsPrimitive && !(o is IntPtr))
				L.PushInteger(Convert.ToInt64(o));
			else
				pushObject(L, o);
		}

		/// <summary>Pushes a userdata for o, the same one each time for the same reference object.</summary>
		static void pushObject(Lua L, object o)
		{
			bool byRef = !o.GetType().IsValueType;
			getH(L, "cache");
			int cache = L.GetTop();
			if (byRef && ids.TryGetValue(o, out int id))
			{
				if (L.RawGetInteger(cache, id) == LuaType.UserData)
				{
					L.Remove(cache);
					return;
				}
				L.Pop(1);
			}
			id = ++lastId;
			objs[id] = o;
			if (byRef)
				ids[o] = id;
			Marshal.WriteInt32(L.NewUserData(4), id);
			getH(L, "classes");
			bool found = false;
			for (Type t = o.GetType(); t != null && !found; t = t.BaseType)
			{
				if (L.GetField(-1, t.FullName ?? t.Name) == LuaType.Table)
				{
					L.GetField(-1, "mt");
					L.Remove(-2);
					found = true;
				}
				else
					L.Pop(1);
			}
			if (found)
				L.Remove(-2);
			else
			{
				L.Pop(1);
				getH(L, "generic");
			}
			L.SetMetaTable(-2);
			if (byRef)
			{
				L.PushCopy(-1);
				L.RawSetInteger(cache, id);
			}
			L.Remove(cache);
		}

		// ---- Lua to C# ----

		internal static object udObj(Lua L, int i)
		{
			// Every full userdata in this state is one of ours: a 4-byte object id.
			if (L.Type(i) != LuaType.UserData || L.RawLen(i) != 4)
				return null;
			objs.TryGetValue(Marshal.ReadInt32(L.ToUserData(i)), out object o);
			return o;
		}

		internal static string toStr(Lua L, int i)
		{
			if (L.Type(i) == LuaType.String || L.Type(i) == LuaType.Number)
				return Encoding.UTF8.GetString(L.ToBuffer(i, false));
			return typeName(L, i);
		}

		static string typeName(Lua L, int i)
		{
			object o = udObj(L, i);
			return o != null ? o.GetType().Name : L.TypeName(L.Type(i));
		}

		static int newRef(Lua L, int i)
		{
			L.PushCopy(i);
			return L.Ref(LuaRegistry.Index);
		}

		/// <summary>A Lua value as SLua hands it to an object parameter: numbers as double.</summary>
		internal static object toAny(Lua L, int i)
		{
			switch (L.Type(i))
			{
				case LuaType.Boolean: return L.ToBoolean(i);
				case LuaType.Number: return L.ToNumber(i);
				case LuaType.String: return toStr(L, i);
				case LuaType.Table: return new LuaTable(L.MainThread.Handle, newRef(L, i));
				case LuaType.Function: return new LuaFunction(L.MainThread.Handle, newRef(L, i));
				case LuaType.UserData: return udObj(L, i);
				case LuaType.LightUserData: return L.ToUserData(i);
				default: return null;
			}
		}

		/// <summary>The Lua value at i as a t; throws when it does not convert.</summary>
		internal static object check(Lua L, int i, Type t)
		{
			i = L.AbsIndex(i);
			LuaType lt = L.Type(i);
			if (t == typeof(object))
				return toAny(L, i);
			if (t == typeof(bool))
				return L.ToBoolean(i);
			if (lt == LuaType.Nil || lt == LuaType.None)
			{
				if (!t.IsValueType || Nullable.GetUnderlyingType(t) != null)
					return null;
			}
			else
			{
				t = Nullable.GetUnderlyingType(t) ?? t;
				if (t == typeof(string) && (lt == LuaType.String || lt == LuaType.Number))
					return toStr(L, i);
				if (t == typeof(byte[]) && lt == LuaType.String)
					return L.ToBuffer(i, false);
				if (t == typeof(char) && lt == LuaType.String && toStr(L, i).Length == 1)
					return toStr(L, i)[0];
				if ((t.IsPrimitive || t.IsEnum) && L.IsNumber(i))
				{
					double d = L.ToNumber(i);
					if (t.IsEnum) return Enum.ToObject(t, (long)d);
					if (t == typeof(float)) return (float)d;
					if (t == typeof(double)) return d;
					if (t == typeof(char)) return (char)(long)d;
					return Convert.ChangeType((long)d, t);
				}
				if (t.IsArray && lt == LuaType.Table)
				{
					Type et = t.GetElementType();
					var a = Array.CreateInstance(et, (int)L.RawLen(i));
					for (int k = 0; k < a.Length; k++)
					{
						L.RawGetInteger(i, k + 1);
						try { a.SetValue(check(L, -1, et), k); }
						finally { L.Pop(1); }
					}
					return a;
				}
				if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(t))
					return LuaDelegation.make(L, i, t);
				if ((t == typeof(LuaFunction) && lt == LuaType.Function) || (t == typeof(LuaTable) && lt == LuaType.Table))
					return toAny(L, i);
				if (t == typeof(Type) && lt == LuaType.String)
					return findType(toStr(L, i)) ?? throw new ArgumentException("no type " + toStr(L, i));
				if (t == typeof(Type) && lt == LuaType.Table && L.GetMetaField(i, "__type") != LuaType.Nil)
				{
					object ty = udObj(L, -1);
					L.Pop(1);
					return ty;
				}
				object o = udObj(L, i);
				if (o != null && t.IsInstanceOfType(o))
					return o;
			}
			throw new ArgumentException(string.Format("arg {0}: {1} expected, got {2}", i, t.Name, typeName(L, i)));
		}

		static Type findType(string name)
		{
			Type t = Type.GetType(name);
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
				t = t ?? a.GetType(name);
			return t;
		}

		/// <summary>Whether the Lua value at i would pass check for t (used to pick an overload).</summary>
		static bool fits(Lua L, int i, Type t)
		{
			if (t == typeof(object))
				return true;
			switch (L.Type(i))
			{
				case LuaType.None:
				case LuaType.Nil: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
				case LuaType.Boolean: return t == typeof(bool);
				case LuaType.Number: return (t.IsPrimitive && t != typeof(bool)) || t.IsEnum;
				case LuaType.String: return t == typeof(string) || t == typeof(byte[]) || t == typeof(char) || t == typeof(Type);
				case LuaType.Table: return t.IsArray || t == typeof(LuaTable) || (t == typeof(Type) && L.GetMetaField(i, "__type") != LuaType.Nil && popTrue(L));
				case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
				case LuaType.UserData: return t.IsInstanceOfType(udObj(L, i));
				default: return false;
			}
		}

		static bool popTrue(Lua L) { L.Pop(1); return true; }

		public static bool matchType(IntPtr l, int total, int from, params Type[] t)
		{
			if (total - from + 1 != t.Length)
				return false;
			var L = Lua.FromIntPtr(l);
			for (int k = 0; k < t.Length; k++)
				if (!fits(L, from + k, t[k]))
					return false;
			return true;
		}

		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			v = (T)check(Lua.FromIntPtr(l), p, typeof(T));
			return true;
		}

		public static bool checkParams<T>(IntPtr l, int p, out T[] pars)
		{
			var L = Lua.FromIntPtr(l);
			pars = new T[Math.Max(0, L.GetTop() - p + 1)];
			for (int k = 0; k < pars.Length; k++)
				pars[k] = (T)check(L, p + k, typeof(T));
			return true;
		}

		public static object checkSelf(IntPtr l)
		{
			var L = Lua.FromIntPtr(l);
			return udObj(L, 1) ?? throw new ArgumentException("arg 1 expects self, got " + typeName(L, 1));
		}
	}
}
