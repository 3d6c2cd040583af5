/*
 * Exposes the GZIP class to Lua through SLua with a constructor and static Encode and Decode
 * wrappers. Each static wrapper takes one byte array from the Lua stack, passes it to the matching
 * GZIP method and pushes the resulting byte array back. reg registers them under the Lua name
 * "GZIP".
 */
using System;
using LuaInterface;
using SLua;
public class Lua_GZIP : LuaObject
{
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            // A new GZIP instance is created and pushed as the single result.
            GZIP o = new GZIP();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int Encode_s(IntPtr l)
    {
        try
        {
            byte[] a1;
            checkType(l, 1, out a1);
            byte[] v = GZIP.Encode(a1);
            pushValue(l, v);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int Decode_s(IntPtr l)
    {
        try
        {
            byte[] a1;
            checkType(l, 1, out a1);
            byte[] v = GZIP.Decode(a1);
            pushValue(l, v);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l)
    {
        getTypeTable(l, "GZIP");
        addMember(l, Encode_s);
        addMember(l, Decode_s);
        // Unlike Lua_Function.reg, a constructor is passed here, so Lua code can create GZIP
        // instances.
        createTypeMetatable(l, constructor, typeof(GZIP));
    }
}
