/*
 * Binds the SDK class to Lua through SLua, forwarding each Lua call to the SDK member of the same
 * name. Every wrapper has the same shape: read typed arguments from the Lua stack, forward them,
 * push a result only where SDK returns one, and turn any C# exception into a Lua error. Overloaded
 * SDK methods are resolved either by argument count or by checking the type of each argument. reg
 * attaches every wrapper plus the static dispatcher property to one type table and links SDK to
 * MonoBehaviour.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;

public class Lua_SDK : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SDKHandler(IntPtr l)
    {
        try
        {
            // SDKHandler is the only instance wrapper here: the SDK component comes from slot 1
            // and the string payload from slot 2, so Lua must invoke it on an object.
            SDK self = (SDK)checkSelf(l);
            string data;
            checkType(l, 2, out data);
            self.SDKHandler(data);
            return 0;
        }
        catch (Exception e)
        {
            // luaL_error raises the error in Lua and does not return normally; the return 0 after
            // it only satisfies the compiler, and the same holds for every catch block below.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// sdk 设置剪贴板
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TrySetClipboardData_s(IntPtr l)
    {
        try
        {
            // With one argument only the data string is passed; with two, the second value becomes
            // contentDescription. Both overloads push SDK's bool result as the single return
            // value.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 1)
            {
                string data;
                checkType(l, 1, out data);
                bool ret = SDK.TrySetClipboardData(data);
                // pushValue places the bool on the stack, and returning 1 tells Lua to take it as
                // the call's result.
                pushValue(l, ret);
                return 1;
            }
            else if (argc == 2)
            {
                string data;
                checkType(l, 1, out data);
                string contentDescription;
                checkType(l, 2, out contentDescription);
                bool ret = SDK.TrySetClipboardData(data, contentDescription);
                pushValue(l, ret);
                return 1;
            }
            // Zero arguments, or three or more, reach this line and raise a Lua error instead of
            // returning false.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    //初始化
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryInit_s(IntPtr l)
    {
        try
        {
            // Takes no arguments and pushes nothing; extra Lua arguments are ignored, as in the
            // other zero-argument wrappers below.
            SDK.TryInit();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryLogin_s(IntPtr l)
    {
        try
        {
            // The bool from SDK.TryLogin is the only value returned to Lua; no arguments are read,
            // so any passed from Lua are ignored.
            bool ret = SDK.TryLogin();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 获取服务器列表
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryGetServerList_s(IntPtr l)
    {
        try
        {
            SDK.TryGetServerList();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 选服
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryInitServer_s(IntPtr l)
    {
        try
        {
            string serverList;
            // The server list arrives as one string, read from slot 1 because the wrapper is
            // static.
            checkType(l, 1, out serverList);
            SDK.TryInitServer(serverList);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 进行充值
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryPurchase_s(IntPtr l)
    {
        try
        {
            // Arguments are positional: product name, count, price, then the game product id;
            // count and price must convert to int, and a mismatch at any slot becomes a Lua error
            // before SDK.TryPurchase is reached.
            string productname;
            checkType(l, 1, out productname);
            int count;
            checkType(l, 2, out count);
            int price;
            checkType(l, 3, out price);
            string gameproductid;
            checkType(l, 4, out gameproductid);
            SDK.TryPurchase(productname, count, price, gameproductid);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 切后台操作
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryPause_s(IntPtr l)
    {
        try
        {
            SDK.TryPause();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 进入个人中心
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryShowUserCenter_s(IntPtr l)
    {
        try
        {
            SDK.TryShowUserCenter();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryToggleToolBar_s(IntPtr l)
    {
        try
        {
            bool val;
            // The flag is read as a Lua boolean and handed to SDK.TryToggleToolBar unchanged.
            checkType(l, 1, out val);
            SDK.TryToggleToolBar(val);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryExit_s(IntPtr l)
    {
        try
        {
            SDK.TryExit();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 设置推送
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryPushLocalNotify_s(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // matchType checks both the argument count starting from slot 1 and the type in each
            // slot, and the DateTime overload is tried first, so only a third argument that is not
            // a DateTime falls to the hour-of-day overload. For example, (1, "msg", 20, true)
            // fails the DateTime test at slot 3 and calls TryPushLocalNotify with hourOfDay 20.
            if (matchType(l, argc, 1, typeof(int), typeof(string), typeof(DateTime), typeof(bool)))
            {
                int pushType;
                checkType(l, 1, out pushType);
                string message;
                checkType(l, 2, out message);
                DateTime dateTime;
                // The third slot is read as a DateTime object, which matchType has already
                // confirmed.
                checkType<DateTime>(l, 3, out dateTime);
                bool isRepeat;
                checkType(l, 4, out isRepeat);
                SDK.TryPushLocalNotify(pushType, message, dateTime, isRepeat);
                return 0;
            }
            else if (matchType(l, argc, 1, typeof(int), typeof(string), typeof(int), typeof(bool)))
            {
                int pushType;
                checkType(l, 1, out pushType);
                string message;
                checkType(l, 2, out message);
                int hourOfDay;
                // hourOfDay is not range-checked here; whatever int Lua passes, such as 25,
                // reaches SDK unchanged.
                checkType(l, 3, out hourOfDay);
                bool isRepeat;
                checkType(l, 4, out isRepeat);
                SDK.TryPushLocalNotify(pushType, message, hourOfDay, isRepeat);
                return 0;
            }
            // A call matching neither signature, such as one with three arguments or a string in
            // the third slot, raises a Lua error.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryShowWeb_s(IntPtr l)
    {
        try
        {
            string url;
            // TryShowWeb_s and TryShowWebNew_s read the same single url string and pass it on
            // without checking its content.
            checkType(l, 1, out url);
            SDK.TryShowWeb(url);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryShowWebNew_s(IntPtr l)
    {
        try
        {
            string url;
            checkType(l, 1, out url);
            SDK.TryShowWebNew(url);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 清除通知栏所有消息
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryCleanNotification_s(IntPtr l)
    {
        try
        {
            SDK.TryCleanNotification();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 输入法
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetInheritPwd_s(IntPtr l)
    {
        try
        {
            string title;
            checkType(l, 1, out title);
            // The title string is forwarded and nothing is pushed back to Lua from this call.
            SDK.GetInheritPwd(title);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 写入继承码
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetInheritPwd_s(IntPtr l)
    {
        try
        {
            string clipboard;
            checkType(l, 1, out clipboard);
            string contentDescription;
            checkType(l, 2, out contentDescription);
            // Both strings are required: clipboard from slot 1 and contentDescription from slot 2.
            SDK.SetInheritPwd(clipboard, contentDescription);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 设置角色上报
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TrySetRoleInfo_s(IntPtr l)
    {
        try
        {
            string serverId;
            checkType(l, 1, out serverId);
            string roleId;
            checkType(l, 2, out roleId);
            string roleLevel;
            checkType(l, 3, out roleLevel);
            // Arguments are positional in slots 1 to 3, and all three, roleLevel included, are
            // read as strings rather than numbers.
            SDK.TrySetRoleInfo(serverId, roleId, roleLevel);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 角色实名认证由sdk来做
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryGetVerification_s(IntPtr l)
    {
        try
        {
            SDK.TryGetVerification();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryPartyTrack_s(IntPtr l)
    {
        try
        {
            int partyTrackType;
            // The int is passed straight through; TryPartyTrackCHT_s below reads the same single
            // int from the same slot.
            checkType(l, 1, out partyTrackType);
            SDK.TryPartyTrack(partyTrackType);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryPartyTrackCHT_s(IntPtr l)
    {
        try
        {
            int partyTrackType;
            checkType(l, 1, out partyTrackType);
            SDK.TryPartyTrackCHT(partyTrackType);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryPartyTrackStart_s(IntPtr l)
    {
        try
        {
            // Unlike the two wrappers above, this one reads no argument.
            SDK.TryPartyTrackStart();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryUnlockAchievements_s(IntPtr l)
    {
        try
        {
            string cgName;
            checkType(l, 1, out cgName);
            // The cgName string parameter reappears in the increment, score and leaderboard
            // wrappers below, always in slot 1.
            SDK.TryUnlockAchievements(cgName);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryIncrementAchievements_s(IntPtr l)
    {
        try
        {
            string cgName;
            checkType(l, 1, out cgName);
            int val;
            // Takes the name from slot 1 and an int from slot 2, the same layout TrySubmitScore_s
            // uses.
            checkType(l, 2, out val);
            SDK.TryIncrementAchievements(cgName, val);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryShowAchievements_s(IntPtr l)
    {
        try
        {
            SDK.TryShowAchievements();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TrySubmitScore_s(IntPtr l)
    {
        try
        {
            string cgName;
            checkType(l, 1, out cgName);
            int value;
            checkType(l, 2, out value);
            // Name and int value are forwarded; nothing is pushed back to Lua.
            SDK.TrySubmitScore(cgName, value);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryShowLeaderboards_s(IntPtr l)
    {
        try
        {
            string cgName;
            checkType(l, 1, out cgName);
            SDK.TryShowLeaderboards(cgName);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryShowFacebokIcon_s(IntPtr l)
    {
        try
        {
            string message;
            checkType(l, 1, out message);
            // Show and hide are separate wrappers: the show call needs a message string, while
            // TryHideFacebokIcon_s reads nothing.
            SDK.TryShowFacebokIcon(message);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryHideFacebokIcon_s(IntPtr l)
    {
        try
        {
            SDK.TryHideFacebokIcon();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 在app 开始的时候调用一下
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TryGetAppInfo_s(IntPtr l)
    {
        try
        {
            // Nothing is returned here; whatever SDK.TryGetAppInfo produces is not handed back
            // through this wrapper.
            SDK.TryGetAppInfo();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    //dispatcher统一由sdk管理，其他的脚本可以直接侦听sdk.sdk.dispatcher的事件
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_dispatcher(IntPtr l)
    {
        try
        {
            // Static getter: no self is read, and the current SDK.dispatcher is pushed as the one
            // result.
            pushValue(l, SDK.dispatcher);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_dispatcher(IntPtr l)
    {
        try
        {
            EventDispatcher dispatcher;
            // The new value is read from slot 2, the slot SLua setters use for the assigned value;
            // assigning replaces the shared dispatcher for every reader of SDK.dispatcher.
            checkType<EventDispatcher>(l, 2, out dispatcher);
            SDK.dispatcher = dispatcher;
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
        // Each addMember call registers a wrapper under its method name; names ending in _s go on
        // the type table as statics with the suffix dropped, so Lua calls SDK.TryLogin rather than
        // TryLogin_s.
        getTypeTable(l, "SDK");
        // SDKHandler keeps its name and is registered as an instance method.
        addMember(l, SDKHandler);
        addMember(l, TrySetClipboardData_s);
        addMember(l, TryInit_s);
        addMember(l, TryLogin_s);
        addMember(l, TryGetServerList_s);
        addMember(l, TryInitServer_s);
        addMember(l, TryPurchase_s);
        addMember(l, TryPause_s);
        addMember(l, TryShowUserCenter_s);
        addMember(l, TryToggleToolBar_s);
        addMember(l, TryExit_s);
        addMember(l, TryPushLocalNotify_s);
        addMember(l, TryShowWeb_s);
        addMember(l, TryShowWebNew_s);
        addMember(l, TryCleanNotification_s);
        addMember(l, GetInheritPwd_s);
        addMember(l, SetInheritPwd_s);
        addMember(l, TrySetRoleInfo_s);
        addMember(l, TryGetVerification_s);
        addMember(l, TryPartyTrack_s);
        addMember(l, TryPartyTrackCHT_s);
        addMember(l, TryPartyTrackStart_s);
        addMember(l, TryUnlockAchievements_s);
        addMember(l, TryIncrementAchievements_s);
        addMember(l, TryShowAchievements_s);
        addMember(l, TrySubmitScore_s);
        addMember(l, TryShowLeaderboards_s);
        addMember(l, TryShowFacebokIcon_s);
        addMember(l, TryHideFacebokIcon_s);
        addMember(l, TryGetAppInfo_s);
        // The trailing false registers dispatcher as a static property with both getter and
        // setter.
        addMember(l, "dispatcher", get_dispatcher, set_dispatcher, false);
        // Passing MonoBehaviour as the parent lets Lua resolve inherited members on SDK objects;
        // the null constructor argument gives Lua no way to construct one.
        createTypeMetatable(l, null, typeof(SDK), typeof(MonoBehaviour));
    }
}
