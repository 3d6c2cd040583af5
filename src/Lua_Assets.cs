/// <summary>
/// Exposes the static Assets helpers to Lua through SLua and registers no constructor, so Lua uses
/// the type only as a table of static functions. Each "_s" wrapper reads its arguments from slot 1
/// onward, because there is no instance to skip. It calls the matching Assets method and pushes the
/// result when there is one. Load and UnloadBundles pick an overload by counting the values on the
/// stack. Exceptions reach Lua as errors carrying the exception text.
/// </summary>
public class Lua_Assets : SLua.LuaObject {
	public Lua_Assets() {}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CompressFileLZMA_s(System.IntPtr l) {
		try {
			System.String a1;
			// Static wrappers start at slot 1: the first string becomes a1 and the second a2, and
			// they are passed to CompressFileLZMA in that order.
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			Assets.CompressFileLZMA(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DecompressDataLZMA_s(System.IntPtr l) {
		try {
			System.Byte[] a1;
			// Reads a byte array from slot 1 and pushes whatever DecompressDataLZMA returns as the
			// single result.
			SLua.LuaObject.checkType(l,1,out a1);
			var ret=Assets.DecompressDataLZMA(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int DecompressFileLZMA_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			// The two strings go to DecompressFileLZMA in stack order, and nothing is pushed back.
			Assets.DecompressFileLZMA(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int LoadFont_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			// The font name comes from slot 1, and the value LoadFont returns is the single
			// result.
			var ret=Assets.LoadFont(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int Load_s(System.IntPtr l) {
		try {
			// lua_gettop gives the number of values on the stack. Nothing has been pushed yet, so
			// this is the argument count.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// The argument count alone selects the overload: Assets.Load("a") gives argc 1 and
			// calls Load(a1), a Type as the second argument gives argc 2, and a third string gives
			// argc 3.
			if(argc==1){
				System.String a1;
				SLua.LuaObject.checkType(l,1,out a1);
				var ret=Assets.Load(a1);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				System.String a1;
				SLua.LuaObject.checkType(l,1,out a1);
				System.Type a2;
				// The second argument must be readable as a System.Type for the two- and
				// three-argument forms.
				SLua.LuaObject.checkType(l,2,out a2);
				var ret=Assets.Load(a1,a2);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			else if(argc==3){
				System.String a1;
				SLua.LuaObject.checkType(l,1,out a1);
				System.Type a2;
				SLua.LuaObject.checkType(l,2,out a2);
				System.String a3;
				SLua.LuaObject.checkType(l,3,out a3);
				var ret=Assets.Load(a1,a2,a3);
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			// Reached for zero arguments or more than three; four arguments, for example, produce
			// this error.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int UnloadBundles_s(System.IntPtr l) {
		try {
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// With no arguments the parameterless UnloadBundles runs; with one boolean the other
			// overload runs.
			if(argc==0){
				Assets.UnloadBundles();
				return 0;
			}
			if(argc==1){
				System.Boolean a1;
				SLua.LuaObject.checkType(l,1,out a1);
				Assets.UnloadBundles(a1);
				return 0;
			}
			// Any other count, such as two arguments, ends in this overload error.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int LoadTextAsset_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			var ret=Assets.LoadTextAsset(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int isExists_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			// Pushes the value isExists returns for the name in slot 1.
			var ret=Assets.isExists(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetStreamingFilePath_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			// Pushes the path that GetStreamingFilePath builds from the name in slot 1.
			var ret=Assets.GetStreamingFilePath(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int GetPersistentFilePath_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			// Same pattern as above, using GetPersistentFilePath.
			var ret=Assets.GetPersistentFilePath(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	public static int CreateOrUpdate_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Byte[] a2;
			// CreateOrUpdate takes a string in slot 1 and a byte array in slot 2 and returns
			// nothing to Lua.
			SLua.LuaObject.checkType(l,2,out a2);
			Assets.CreateOrUpdate(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Assets");
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(CompressFileLZMA_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(DecompressDataLZMA_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(DecompressFileLZMA_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(LoadFont_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Load_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(UnloadBundles_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(LoadTextAsset_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(isExists_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetStreamingFilePath_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetPersistentFilePath_s));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(CreateOrUpdate_s));
		// Passing null as the constructor and naming no parent type leaves Lua unable to create an
		// Assets object through this binding.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(Assets));
	}
}
