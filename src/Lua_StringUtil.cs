/// <summary>
/// Lets Lua call the static StringUtil.Substitution, so no self object is read. The template string
/// comes from slot 1, every later argument is gathered into an object array, and the resulting
/// string is pushed as the only return value.
/// </summary>
public class Lua_StringUtil:SLua.LuaObject {
	public Lua_StringUtil() {
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Substitution_s(System.IntPtr l) {
		try {
			string str;
			checkType(l,1,out str);
			System.Object[] param1;
			checkParams(l,2,out param1);
			string ret=StringUtil.Substitution(str,param1);
			pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		getTypeTable(l,"StringUtil");
		addMember(l,Substitution_s);
		createTypeMetatable(l,null, typeof(StringUtil));
	}
}
