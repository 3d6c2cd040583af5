/*
 * Exposes MailListPopup to Lua through SLua. Each static wrapper receives the Lua state pointer,
 * takes its receiver and arguments off the Lua stack, calls the matching C# member, pushes any
 * result back and returns how many values it pushed. reg must run against a state before scripts
 * can see the type. It binds the two methods, the static instance property and the per-object
 * mails list, then builds the metatable with BaseMailListPopup as parent. Any exception raised
 * inside a wrapper is turned into a Lua error that carries the exception text.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_MailListPopup : LuaObject
{
    /// <summary>
    /// Builds a new MailListPopup with its parameterless constructor and leaves it as the single
    /// result. Lua reaches this through the constructor argument that reg passes to
    /// createTypeMetatable.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            MailListPopup self = new MailListPopup();
            pushValue(l, self);
            return 1;
        }
        catch (Exception e)
        {
            // ToString includes the exception type, message and stack trace, so the Lua error
            // shows the full C# failure instead of letting the exception cross the native callback
            // boundary.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setFont(IntPtr l)
    {
        try
        {
            // checkSelf resolves the receiver from stack slot 1, so Lua must pass the popup object
            // first, usually with colon call syntax.
            MailListPopup self = (MailListPopup)checkSelf(l);
            self.setFont();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int refresh(IntPtr l)
    {
        try
        {
            MailListPopup self = (MailListPopup)checkSelf(l);
            self.refresh();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_instance(IntPtr l)
    {
        try
        {
            // instance is static, so no receiver is checked. Whatever MailListPopup.instance
            // currently holds is pushed as is.
            pushValue(l, MailListPopup.instance);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_instance(IntPtr l)
    {
        try
        {
            MailListPopup value;
            // The new value is taken from slot 2. Slot 1 holds whatever the setter was invoked on,
            // and it is not used because instance is static.
            checkType<MailListPopup>(l, 2, out value);
            MailListPopup.instance = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_mails(IntPtr l)
    {
        try
        {
            MailListPopup self = (MailListPopup)checkSelf(l);
            // The cast to object selects the general object overload of pushValue for the list.
            pushValue(l, (object)self.mails);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_mails(IntPtr l)
    {
        try
        {
            MailListPopup self = (MailListPopup)checkSelf(l);
            List<UserMailData> value;
            // Replaces the list reference as a whole. This wrapper neither merges nor copies any
            // elements.
            checkType<List<UserMailData>>(l, 2, out value);
            self.mails = value;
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
        getTypeTable(l, "MailListPopup");
        addMember(l, setFont);
        addMember(l, refresh);
        addMember(l, "instance", get_instance, set_instance, false);
        // The flag is true here and false for instance, matching which accessors go through
        // checkSelf.
        addMember(l, "mails", get_mails, set_mails, true);
        // BaseMailListPopup is given as the parent type of the metatable.
        createTypeMetatable(l, constructor, typeof(MailListPopup), typeof(BaseMailListPopup));
    }
}
