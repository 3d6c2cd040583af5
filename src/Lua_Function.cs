/*
 * Exposes the static helpers of the Function class to Lua through SLua. Each wrapper reads its
 * arguments from the Lua stack by position, starting at slot 1 because these are static calls with
 * no self. It converts them with checkType, calls the matching Function method, pushes any result
 * with pushValue and returns how many values it pushed. Any exception raised while converting or
 * calling is reported back to Lua as an error carrying the exception text. reg builds the Lua-side
 * "Function" table out of these wrappers, so it has to run on a state before scripts there can use
 * them.
 */
using System;
using System.Collections;
using LuaInterface;
using SLua;
public class Lua_Function : LuaObject
{
    /// <summary>
    /// The attribute lets native Lua code call this static method back under ahead-of-time
    /// compilation. Every wrapper below carries it for the same reason, and each must keep the
    /// LuaCSFunction shape: it takes the state pointer and returns an int result count.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int CalculateCenter_s(IntPtr l)
    {
        try
        {
            // Lua argument 1 goes into a1 and argument 2 into a2, so a Lua call such as
            // Function.CalculateCenter(10, 20) passes 10 then 20 in that order.
            float a1;
            checkType(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            UnityEngine.Vector2 v = Function.CalculateCenter(a1, a2);
            pushValue(l, v);
            // One Vector2 was pushed, so Lua sees exactly one return value.
            return 1;
        }
        catch (System.Exception e)
        {
            // The whole exception becomes the Lua error message, including its type and stack
            // trace from ToString. This is what a script author sees when an argument has the
            // wrong type or the C# call throws.
            LuaDLL.luaL_error(l, e.ToString());
            // Zero tells Lua that no results were left on the stack for the caller.
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int TouchBegin_s(IntPtr l)
    {
        try
        {
            // No arguments are read, so any values Lua passes are ignored and the result depends
            // only on Function.TouchBegin.
            bool v = Function.TouchBegin();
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
    static public int TouchEnd_s(IntPtr l)
    {
        try
        {
            bool v = Function.TouchEnd();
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
    static public int TouchIng_s(IntPtr l)
    {
        try
        {
            // Same shape as TouchBegin_s and TouchEnd_s: no arguments and one boolean result.
            bool v = Function.TouchIng();
            pushValue(l, v);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    // 获取子物体
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int GetChindrenTransform_s(IntPtr l)
    {
        try
        {
            string a1;
            // The string in slot 1 comes before the Transform in slot 2; a Lua call that swaps
            // them fails the conversion and is reported as an error.
            checkType(l, 1, out a1);
            UnityEngine.Transform a2;
            checkType(l, 2, out a2);
            UnityEngine.Transform v = Function.GetChindrenTransform(a1, a2);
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
    static public int MoveActorChindren_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType(l, 1, out a1);
            UnityEngine.Transform a2;
            checkType(l, 2, out a2);
            // Whatever GameObject Function.MoveActorChindren returns is pushed back as the single
            // result.
            UnityEngine.GameObject v = Function.MoveActorChindren(a1, a2);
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
    static public int ParticleshowAlways_s(IntPtr l)
    {
        try
        {
            // Six positional arguments are read in this order: a string, a GameObject, a
            // ParticlesControl, a bool, an int and a second string. Lua must pass them in exactly
            // this order.
            string a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType(l, 2, out a2);
            ParticlesControl a3;
            checkType(l, 3, out a3);
            bool a4;
            checkType(l, 4, out a4);
            int a5;
            checkType(l, 5, out a5);
            string a6;
            checkType(l, 6, out a6);
            // The returned ParticlesControl is pushed back as an object, so a script can keep it
            // and pass it in again as argument 3 on a later call.
            ParticlesControl v = Function.ParticleshowAlways(a1, a2, a3, a4, a5, a6);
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
    static public int showParticle_s(IntPtr l)
    {
        try
        {
            // Takes the same leading string and GameObject as ParticleshowAlways_s but drops the
            // ParticlesControl and bool arguments, four slots in all.
            string a1;
            checkType(l, 1, out a1);
            UnityEngine.GameObject a2;
            checkType(l, 2, out a2);
            int a3;
            checkType(l, 3, out a3);
            string a4;
            checkType(l, 4, out a4);
            ParticlesControl v = Function.showParticle(a1, a2, a3, a4);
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
    static public int ConvertToPercentage_s(IntPtr l)
    {
        try
        {
            float a1;
            checkType(l, 1, out a1);
            // A single float goes in and a single float comes out; the conversion rule itself
            // lives in Function.ConvertToPercentage.
            float v = Function.ConvertToPercentage(a1);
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
    static public int RoundToInt_s(IntPtr l)
    {
        try
        {
            float a1;
            checkType(l, 1, out a1);
            // The int result reaches Lua as a number.
            int v = Function.RoundToInt(a1);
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
    static public int FloatRandom_s(IntPtr l)
    {
        try
        {
            float a1;
            checkType(l, 1, out a1);
            // The bool result reaches Lua as true or false.
            bool v = Function.FloatRandom(a1);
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
    static public int numOut_s(IntPtr l)
    {
        try
        {
            float a1;
            checkType(l, 1, out a1);
            // The float is handed to Function.numOut and its string result is returned to Lua as a
            // Lua string.
            string v = Function.numOut(a1);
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
    static public int SetHashtableValue_s(IntPtr l)
    {
        try
        {
            // argc is the number of values on the Lua stack, which is the number of arguments Lua
            // passed. matchType uses it with start index 1 to compare those arguments against each
            // candidate signature.
            int argc = LuaDLL.lua_gettop(l);
            // Overloads are tried in this order and the first whose argument types match wins. A
            // string key such as ("hp", t, "x") takes this branch and gets a string back; the int
            // overload below is tried only when this one does not match.
            if (matchType(l, argc, 1, typeof(string), typeof(Hashtable), typeof(string)))
            {
                string a1;
                checkType(l, 1, out a1);
                Hashtable a2;
                checkType(l, 2, out a2);
                string a3;
                checkType(l, 3, out a3);
                string v = Function.SetHashtableValue(a1, a2, a3);
                pushValue(l, v);
                return 1;
            }
            else if (matchType(l, argc, 1, typeof(int), typeof(Hashtable), typeof(string)))
            {
                int a1;
                checkType(l, 1, out a1);
                Hashtable a2;
                checkType(l, 2, out a2);
                string a3;
                checkType(l, 3, out a3);
                int v = Function.SetHashtableValue(a1, a2, a3);
                pushValue(l, v);
                return 1;
            }
            // Reached when neither signature matches, for example when the second argument is not
            // a Hashtable. The call then fails with this fixed message instead of an exception
            // text.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int SetGray_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType(l, 1, out a1);
            bool a2;
            checkType(l, 2, out a2);
            // Nothing is pushed, so the wrapper returns 0 and the Lua call yields no values.
            Function.SetGray(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int SetDarkAll_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType(l, 1, out a1);
            bool a2;
            checkType(l, 2, out a2);
            // Two bools follow the GameObject, and Lua must supply them in the order a2 then a3 to
            // reach Function.SetDarkAll correctly.
            bool a3;
            checkType(l, 3, out a3);
            Function.SetDarkAll(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int SetDark_s(IntPtr l)
    {
        try
        {
            // Unlike SetGray_s and SetDarkAll_s, the first argument must be a UITexture rather
            // than a GameObject.
            UITexture a1;
            checkType(l, 1, out a1);
            bool a2;
            checkType(l, 2, out a2);
            Function.SetDark(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int ResourceExists_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            bool v = Function.ResourceExists(a1);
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
    static public int CreateSprite_s(IntPtr l)
    {
        try
        {
            // Two strings fill slots 1 and 2, then a Transform fills slot 3; the created
            // GameObject is returned to Lua.
            string a1;
            checkType(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            UnityEngine.Transform a3;
            checkType(l, 3, out a3);
            UnityEngine.GameObject v = Function.CreateSprite(a1, a2, a3);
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
    static public int SetLocalPostionX_s(IntPtr l)
    {
        try
        {
            UnityEngine.Transform a1;
            checkType(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            // X and Y are set by separate wrappers, so setting both from Lua takes two calls.
            Function.SetLocalPostionX(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int SetLocalPostionY_s(IntPtr l)
    {
        try
        {
            UnityEngine.Transform a1;
            checkType(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            Function.SetLocalPostionY(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    //SetMapAlpha  
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int SetMapAlpha_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType(l, 1, out a1);
            float a2;
            checkType(l, 2, out a2);
            // The float in slot 2 is passed straight to Function.SetMapAlpha with no range check
            // in this wrapper.
            Function.SetMapAlpha(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int MeshRenderMaterial_s(IntPtr l)
    {
        try
        {
            // The first argument must convert to a Renderer component; passing the GameObject that
            // owns it fails the conversion.
            UnityEngine.Renderer a1;
            checkType(l, 1, out a1);
            UnityEngine.Material v = Function.MeshRenderMaterial(a1);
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
    static public int StringArrayToIntArray_s(IntPtr l)
    {
        try
        {
            string[] a1;
            // The Lua argument is converted to a C# string array first, and the resulting int
            // array is pushed back as a single value.
            checkType(l, 1, out a1);
            int[] v = Function.StringArrayToIntArray(a1);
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
    static public int StringArrayToFloatArray_s(IntPtr l)
    {
        try
        {
            string[] a1;
            checkType(l, 1, out a1);
            // Float counterpart of StringArrayToIntArray_s with the same calling shape.
            float[] v = Function.StringArrayToFloatArray(a1);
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
    static public int DestroyChildren_s(IntPtr l)
    {
        try
        {
            UnityEngine.Transform a1;
            checkType(l, 1, out a1);
            // Only the Transform is passed, and nothing is returned to Lua.
            Function.DestroyChildren(a1);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    //Split
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int Split_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            string[] a3;
            // checkParams gathers every argument from slot 3 to the top of the stack into a3.
            // Split therefore takes two fixed strings followed by any number of extra strings.
            checkParams(l, 3, out a3);
            ArrayList v = Function.Split(a1, a2, a3);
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
    static public int WorldPointToUIPoint_s(IntPtr l)
    {
        try
        {
            UnityEngine.Vector3 a1;
            checkType(l, 1, out a1);
            // A Vector3 goes in and a Vector3 comes out; the mapping is done entirely by
            // Function.WorldPointToUIPoint.
            UnityEngine.Vector3 v = Function.WorldPointToUIPoint(a1);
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
    static public int DataPathToAssetPath_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            string v = Function.DataPathToAssetPath(a1);
            pushValue(l, v);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    //AssetPathToDataPath
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int AssetPathToDataPath_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            // Takes one string and returns one string, the same calling shape as
            // DataPathToAssetPath_s.
            string v = Function.AssetPathToDataPath(a1);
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
    static public int GetUniqueID_s(IntPtr l)
    {
        try
        {
            // Takes no arguments; each call returns whatever string Function.GetUniqueID produces.
            string v = Function.GetUniqueID();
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
    static public int FormatTime_s(IntPtr l)
    {
        try
        {
            int a1;
            checkType(l, 1, out a1);
            // The single input must convert to an int, and the formatted string is the only
            // result.
            string v = Function.FormatTime(a1);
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
    static public int GetNGUIObjectRect_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType(l, 1, out a1);
            // The Rect struct is pushed back as one value.
            UnityEngine.Rect v = Function.GetNGUIObjectRect(a1);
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
    static public int SetDepthObject_s(IntPtr l)
    {
        try
        {
            UnityEngine.GameObject a1;
            checkType(l, 1, out a1);
            int a2;
            checkType(l, 2, out a2);
            // The int in slot 2 is forwarded together with the GameObject, and nothing is
            // returned.
            Function.SetDepthObject(a1, a2);
            return 0;
        }
        catch (System.Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Builds the Lua-side table named "Function". getTypeTable opens it, each addMember adds one
    /// wrapper, and createTypeMetatable closes it and ties it to the C# Function type, so these
    /// calls must stay in this order. A wrapper defined above but not listed here cannot be reached
    /// from Lua.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Function");
        addMember(l, CalculateCenter_s);
        addMember(l, TouchBegin_s);
        addMember(l, TouchEnd_s);
        addMember(l, TouchIng_s);
        addMember(l, GetChindrenTransform_s);
        addMember(l, MoveActorChindren_s);
        addMember(l, ParticleshowAlways_s);
        addMember(l, showParticle_s);
        addMember(l, ConvertToPercentage_s);
        addMember(l, RoundToInt_s);
        addMember(l, FloatRandom_s);
        addMember(l, numOut_s);
        addMember(l, SetHashtableValue_s);
        addMember(l, SetGray_s);
        addMember(l, SetDarkAll_s);
        addMember(l, SetDark_s);
        addMember(l, ResourceExists_s);
        addMember(l, CreateSprite_s);
        addMember(l, SetLocalPostionX_s);
        addMember(l, SetLocalPostionY_s);
        addMember(l, SetMapAlpha_s);
        addMember(l, MeshRenderMaterial_s);
        addMember(l, StringArrayToIntArray_s);
        addMember(l, StringArrayToFloatArray_s);
        addMember(l, DestroyChildren_s);
        addMember(l, Split_s);
        addMember(l, WorldPointToUIPoint_s);
        addMember(l, DataPathToAssetPath_s);
        addMember(l, AssetPathToDataPath_s);
        addMember(l, GetUniqueID_s);
        addMember(l, FormatTime_s);
        addMember(l, GetNGUIObjectRect_s);
        addMember(l, SetDepthObject_s);
        // null is passed where Lua_GZIP.reg passes its constructor, so no constructor wrapper is
        // registered for Function.
        createTypeMetatable(l, null, typeof(Function));
    }
}
