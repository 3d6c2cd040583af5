/*
 * Binds the MainGame MonoBehaviour to Lua via SLua so scripts can call its methods and read or
 * write its fields. Every wrapper follows one pattern: per-object members fetch the MainGame from
 * slot 1 with checkSelf, extra arguments come from slot 2 onward, results are pushed, and the
 * return value counts them. The static fields klsso, klperson and instance skip the receiver check
 * entirely. reg publishes all of this on a state, but it supplies no constructor, so Lua can only
 * work with MainGame objects it is handed, such as the one in instance.
 */
using System;
using System.Collections;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_MainGame : LuaObject
{
    /// <summary>
    /// Calls getVersionInfo with no arguments and pushes nothing, so Lua can see any outcome only
    /// through MainGame's own state.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getVersionInfo(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            self.getVersionInfo();
            return 0;
        }
        catch (Exception e)
        {
            // The failure is raised as a Lua error built from the full exception text. The 0
            // return means this wrapper pushed no results.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getVersion(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            WWW www;
            // The WWW argument must sit in slot 2, directly after the MainGame receiver, and it is
            // forwarded unchanged.
            checkType<WWW>(l, 2, out www);
            self.getVersion(www);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SDKBegin(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // The enumerator is pushed as a plain object and is not advanced here. The Lua side
            // that receives it decides whether and when it is stepped.
            IEnumerator ret = self.SDKBegin();
            pushValue(l, (object)ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LocalFileDownOK(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            HttpLoader loader;
            // LocalFileDownOK, DownOK and loadVersion share this pattern: one HttpLoader is read
            // from slot 2, forwarded unchanged, and nothing is returned.
            checkType<HttpLoader>(l, 2, out loader);
            self.LocalFileDownOK(loader);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DownOK(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            HttpLoader loader;
            // Follows the same slot-2 HttpLoader convention as LocalFileDownOK. The wrapper does
            // not inspect the loader before passing it on.
            checkType<HttpLoader>(l, 2, out loader);
            self.DownOK(loader);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadVersion(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            HttpLoader loader;
            checkType<HttpLoader>(l, 2, out loader);
            // Passes the loader to loadVersion. Any result of that call stays inside MainGame.
            self.loadVersion(loader);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ReLoadMainUI(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Like SDKBegin, hands the IEnumerator back as the only result without stepping it.
            IEnumerator ret = self.ReLoadMainUI();
            pushValue(l, (object)ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int quitHanlder(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            GameObject go;
            // Arguments are positional: the GameObject comes from slot 2 and the bool from slot 3.
            // Lua must pass them in that order after the receiver.
            checkType<GameObject>(l, 2, out go);
            bool flag;
            checkType(l, 3, out flag);
            self.quitHanlder(go, flag);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int autoResolution(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Runs autoResolution only for its effects on MainGame. Lua gets no value back.
            self.autoResolution();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int calcResolutionList(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Vector2 is a struct returned by value, so what reaches Lua derives from this copy.
            // Later changes inside MainGame do not alter it.
            Vector2 ret = self.calcResolutionList();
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
    public static int setDesignContentScale(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // The scale is read as an int from slot 2, right after the receiver, then forwarded.
            checkType(l, 2, out value);
            self.setDesignContentScale(value);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int test(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Forwards a call to test with no arguments and returns no results to Lua.
            self.test();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int setDesignContentScaleOrg(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Unlike setDesignContentScale, this wrapper reads no scale argument from Lua. It only
            // invokes the method on the receiver.
            self.setDesignContentScaleOrg();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_klsso(IntPtr l)
    {
        try
        {
            // klsso is static, so the getter reads MainGame.klsso without checking any receiver.
            // It works even when no MainGame object exists.
            pushValue(l, MainGame.klsso);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_klsso(IntPtr l)
    {
        try
        {
            string value;
            // The string from slot 2 overwrites the single static value, so every later reader,
            // whether in Lua or C#, sees it.
            checkType(l, 2, out value);
            MainGame.klsso = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_klperson(IntPtr l)
    {
        try
        {
            // Reads the static klperson string. Like klsso, it needs no MainGame object on the
            // stack.
            pushValue(l, MainGame.klperson);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_klperson(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // Writes the static klperson field from slot 2, replacing the value shared by all
            // callers.
            MainGame.klperson = value;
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
            // Pushes the static instance reference. Because reg registers no constructor, this is
            // a way for Lua to reach a MainGame object at all.
            pushValue(l, MainGame.instance);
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
            MainGame value;
            // The MainGame that Lua passes in slot 2 becomes the shared instance returned by later
            // get_instance calls.
            checkType<MainGame>(l, 2, out value);
            MainGame.instance = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_loginTime(IntPtr l)
    {
        try
        {
            // From here on, the fields belong to one object: checkSelf resolves the MainGame in
            // slot 1, and the field is read from that object.
            MainGame self = (MainGame)checkSelf(l);
            pushValue(l, self.loginTime);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_loginTime(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // loginTime is an int field, so the new value is converted from slot 2 as an int
            // before it is stored.
            checkType(l, 2, out value);
            self.loginTime = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_message(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the message string held by this particular MainGame object.
            pushValue(l, self.message);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_message(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            string value;
            // The replacement message is read as a string from slot 2 and assigned directly, with
            // no validation in this wrapper.
            checkType(l, 2, out value);
            self.message = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_LanguageType(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the LanguageType int of the receiver.
            pushValue(l, self.LanguageType);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LanguageType(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // LanguageType, platform, rechargeSwitch, rechargeEntrance and version are all int
            // fields. Each is written through this same slot-2 int read and direct assignment.
            checkType(l, 2, out value);
            self.LanguageType = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_platform(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the platform int of the receiver.
            pushValue(l, self.platform);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_platform(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // Reads the new platform value as an int from slot 2.
            checkType(l, 2, out value);
            self.platform = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_rechargeSwitch(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the rechargeSwitch int of the receiver.
            pushValue(l, self.rechargeSwitch);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_rechargeSwitch(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // Reads the new rechargeSwitch value as an int from slot 2.
            checkType(l, 2, out value);
            self.rechargeSwitch = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_rechargeEntrance(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the rechargeEntrance int of the receiver.
            pushValue(l, self.rechargeEntrance);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_rechargeEntrance(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // Reads the new rechargeEntrance value as an int from slot 2.
            checkType(l, 2, out value);
            self.rechargeEntrance = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_version(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the version int field of the receiver. This is distinct from the getVersion
            // and loadVersion methods bound above.
            pushValue(l, self.version);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_version(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            int value;
            // Overwrites the version field with the int from slot 2. No method of MainGame is
            // invoked by this write.
            checkType(l, 2, out value);
            self.version = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_staticUrl(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the staticUrl string of the receiver.
            pushValue(l, self.staticUrl);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_staticUrl(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            string value;
            // Reads the new staticUrl as a string from slot 2 and stores it unchanged.
            checkType(l, 2, out value);
            self.staticUrl = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isFacebook(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the isFacebook bool of the receiver.
            pushValue(l, self.isFacebook);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isFacebook(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            bool value;
            // Reads the flag as a bool from slot 2.
            checkType(l, 2, out value);
            self.isFacebook = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isLocal(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            // Pushes the isLocal bool of the receiver.
            pushValue(l, self.isLocal);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isLocal(IntPtr l)
    {
        try
        {
            MainGame self = (MainGame)checkSelf(l);
            bool value;
            // Reads the isLocal flag as a bool from slot 2 and assigns it directly.
            checkType(l, 2, out value);
            self.isLocal = value;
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
        // Builds the MainGame type table. Methods are added under their delegate names first, then
        // each property with its getter and setter pair.
        getTypeTable(l, "MainGame");
        addMember(l, getVersionInfo);
        addMember(l, getVersion);
        addMember(l, SDKBegin);
        addMember(l, LocalFileDownOK);
        addMember(l, DownOK);
        addMember(l, loadVersion);
        addMember(l, ReLoadMainUI);
        addMember(l, quitHanlder);
        addMember(l, autoResolution);
        addMember(l, calcResolutionList);
        addMember(l, setDesignContentScale);
        addMember(l, test);
        addMember(l, setDesignContentScaleOrg);
        // The false flag marks klsso, klperson and instance as static members, matching accessors
        // that never call checkSelf.
        addMember(l, "klsso", get_klsso, set_klsso, false);
        addMember(l, "klperson", get_klperson, set_klperson, false);
        addMember(l, "instance", get_instance, set_instance, false);
        // The true flag marks the remaining fields as per-object members, matching accessors that
        // resolve the receiver with checkSelf.
        addMember(l, "loginTime", get_loginTime, set_loginTime, true);
        addMember(l, "message", get_message, set_message, true);
        addMember(l, "LanguageType", get_LanguageType, set_LanguageType, true);
        addMember(l, "platform", get_platform, set_platform, true);
        addMember(l, "rechargeSwitch", get_rechargeSwitch, set_rechargeSwitch, true);
        addMember(l, "rechargeEntrance", get_rechargeEntrance, set_rechargeEntrance, true);
        addMember(l, "version", get_version, set_version, true);
        addMember(l, "staticUrl", get_staticUrl, set_staticUrl, true);
        addMember(l, "isFacebook", get_isFacebook, set_isFacebook, true);
        addMember(l, "isLocal", get_isLocal, set_isLocal, true);
        // Passing null in place of a constructor leaves Lua no way to create a MainGame itself.
        // MonoBehaviour is given as the parent type of the metatable.
        createTypeMetatable(l, null, typeof(MainGame), typeof(MonoBehaviour));
    }
}
