/// <summary>
/// Exposes a ShakeE component to Lua scripts. Each static callback receives the Lua state, reads
/// the target object from stack slot 1 and any arguments from slot 2 onward, then calls or reads
/// the matching ShakeE member. It returns how many values it pushed back to Lua. reg must run
/// against a Lua state to build the "ShakeE" type table, attach these callbacks and create its
/// metatable with MonoBehaviour as the parent type. Any exception is raised as a Lua error carrying
/// the exception text.
/// </summary>
public class Lua_ShakeE:SLua.LuaObject {
	public Lua_ShakeE() {
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int StartShake(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			int shakeTime;
			// Arguments are read in order from slots 2 to 5 (integer shake time, X range, Y range,
			// interval), matching StartShake's parameter order. A missing or mistyped argument
			// throws and is reported through the catch below.
			checkType(l,2,out shakeTime);
			float shakeRangeX;
			checkType(l,3,out shakeRangeX);
			float shakeRangeY;
			checkType(l,4,out shakeRangeY);
			float interTime;
			checkType(l,5,out interTime);
			self.StartShake(shakeTime,shakeRangeX,shakeRangeY,interTime);
			// Returning 0 tells Lua no value was pushed, whereas each getter returns 1 for its
			// single pushed value.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Halt(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			self.Halt();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_changePosition(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			pushValue(l,self.changePosition);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_changePosition(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.changePosition=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_shakeVector(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			pushValue(l,self.shakeVector);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_shakeVector(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.shakeVector=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isStart(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			pushValue(l,self.isStart);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_shakePosition(System.IntPtr l) {
		try {
			ShakeE self=(ShakeE)checkSelf(l);
			pushValue(l,self.shakePosition);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"ShakeE");
		addMember(l,StartShake);
		addMember(l,Halt);
		// Members given both a getter and a setter are writable from Lua, while isStart and
		// shakePosition get a null setter below, so Lua can only read them.
		addMember(l,"changePosition",get_changePosition,set_changePosition,true);
		addMember(l,"shakeVector",get_shakeVector,set_shakeVector,true);
		addMember(l,"isStart",get_isStart,null,true);
		addMember(l,"shakePosition",get_shakePosition,null,true);
		// MonoBehaviour is named as the parent type of this metatable.
		createTypeMetatable(l,null, typeof(ShakeE),typeof(UnityEngine.MonoBehaviour));
	}
}
