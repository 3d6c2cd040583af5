/*
 * Registers RuntimeConfig with SLua so Lua can call its static Clear as RuntimeConfig.Clear; any
 * exception Clear throws becomes a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_RuntimeConfig : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Clear_s(IntPtr l)
    {
        try
        {
            RuntimeConfig.Clear();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "RuntimeConfig");
        addMember(l, Clear_s);
        createTypeMetatable(l, null, typeof(RuntimeConfig));
    }
}
