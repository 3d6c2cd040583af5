/// <summary>
/// Exposes CameraShake, a MonoBehaviour, to Lua through SLua. It provides a wrapper for Awake and
/// get/set pairs for each instance's float fields shake_decay and shake_intensity. No constructor
/// is registered, so Lua cannot create a CameraShake through this binding. Each wrapper returns its
/// pushed count, and any exception reaches Lua as an error with the exception text.
/// </summary>
public class Lua_CameraShake : SLua.LuaObject {
	public Lua_CameraShake() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Awake(System.IntPtr l) {
		try {
			CameraShake self=(CameraShake)SLua.LuaObject.checkSelf(l);
			// Calls Awake as an ordinary method on the instance in slot 1, at whatever moment Lua
			// calls it, separately from Unity's own lifecycle calls.
			self.Awake();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_shake_decay(System.IntPtr l) {
		try {
			CameraShake self=(CameraShake)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.shake_decay);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_shake_decay(System.IntPtr l) {
		try {
			CameraShake self=(CameraShake)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// The Lua number in slot 2 is read as System.Single; for example, 0.5 sets shake_decay
			// to 0.5f.
			SLua.LuaObject.checkType(l,2,out v);
			self.shake_decay=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int get_shake_intensity(System.IntPtr l) {
		try {
			CameraShake self=(CameraShake)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.shake_intensity);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int set_shake_intensity(System.IntPtr l) {
		try {
			CameraShake self=(CameraShake)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// shake_intensity is read the same way, as a single-precision value from slot 2.
			SLua.LuaObject.checkType(l,2,out v);
			self.shake_intensity=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"CameraShake");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Awake));
		SLua.LuaObject.addMember(l,"shake_decay",new LuaInterface.LuaCSFunction(get_shake_decay),new LuaInterface.LuaCSFunction(set_shake_decay),true);
		SLua.LuaObject.addMember(l,"shake_intensity",new LuaInterface.LuaCSFunction(get_shake_intensity),new LuaInterface.LuaCSFunction(set_shake_intensity),true);
		// A null constructor, with MonoBehaviour named as the parent type, completes the
		// metatable.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(CameraShake),typeof(UnityEngine.MonoBehaviour));
	}
}
