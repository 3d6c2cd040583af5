/// <summary>
/// Exposes UINumberTween instances to Lua through SLua. Every wrapper first gets the instance from
/// the Lua stack with checkSelf and reads its arguments after it. setValue forwards an int, a bool
/// and a float to the instance, and prefix, speed and mData each have a getter and a setter. As in
/// the other wrappers, exceptions become Lua errors. reg must run before scripts can use these
/// members.
/// </summary>
public class Lua_UINumberTween : SLua.LuaObject {
	public Lua_UINumberTween() {
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int setValue(System.IntPtr l) {
		try {
			// checkSelf supplies the instance at index 1, so the real arguments start at index 2.
			// If the object there is not a UINumberTween, the cast throws InvalidCastException and
			// the catch reports it.
			UINumberTween self = (UINumberTween)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			bool flag;
			checkType(l, 3, out flag);
			float time;
			checkType(l, 4, out time);
			// The arguments are value at index 2, the flag at index 3 and time at index 4. All
			// three are required, since each check reads a fixed index.
			self.setValue(value, flag, time);
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_prefix(System.IntPtr l) {
		try {
			UINumberTween self = (UINumberTween)checkSelf(l);
			pushValue(l, self.prefix);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_prefix(System.IntPtr l) {
		try {
			UINumberTween self = (UINumberTween)checkSelf(l);
			string v;
			// The setter gets the instance from checkSelf and reads the new string from index 2.
			checkType(l, 2, out v);
			self.prefix = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_speed(System.IntPtr l) {
		try {
			UINumberTween self = (UINumberTween)checkSelf(l);
			pushValue(l, self.speed);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_speed(System.IntPtr l) {
		try {
			UINumberTween self = (UINumberTween)checkSelf(l);
			float v;
			checkType(l, 2, out v);
			self.speed = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_mData(System.IntPtr l) {
		try {
			UINumberTween self = (UINumberTween)checkSelf(l);
			pushValue(l, self.mData);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_mData(System.IntPtr l) {
		try {
			UINumberTween self = (UINumberTween)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.mData = v;
			return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		getTypeTable(l, "UINumberTween");
		addMember(l, setValue);
		// The true argument marks these as instance properties, which matches their getters and
		// setters taking self from the stack.
		addMember(l, "prefix", get_prefix, set_prefix, true);
		addMember(l, "speed", get_speed, set_speed, true);
		addMember(l, "mData", get_mData, set_mData, true);
		// typeof(UnityEngine.MonoBehaviour) is passed as the base type, unlike UIManager, which
		// gets none.
		createTypeMetatable(l, null, typeof(UINumberTween), typeof(UnityEngine.MonoBehaviour));
	}
}
