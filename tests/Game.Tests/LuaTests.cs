using Spark.Lua;
using UnityEngine;
using Xunit;

/// <summary>
/// Lua scripts reach the game's classes through the Lua_* bindings once LuaVM has started, as the
/// login screen starts it (here no lua bundle has been downloaded, so that start only logs that
/// "Main.lua" is missing).
/// </summary>
[Collection("engine")]
public class LuaTests
{
	static object Run(string chunk, params object[] args)
	{
		TestGame.Scene();
		LuaVM.Run("Main.lua");
		var compiled = (SLua.LuaFunction)LuaVM.GetFunction("load").call(chunk);
		return compiled.call(args);
	}

	[Fact]
	public void AScriptCallsBoundMembersOfTheGamesClasses()
	{
		var item = new ItemData { itemType = 1, itemId = 5, itemNum = 3 };
		GameObject sender = new GameObject("sender");
		try
		{
			object result = Run(@"
				local item, sender = ...
				Global.hasLuaUI = true                                  -- a static field set
				item.num = item:GetNumber() + 4                        -- an instance method and a property
				UIEventCenter.AddEventListener('luatest', function(go) -- a delegate made from a Lua function
					heard = go
				end)
				UIEventCenter.DispatchEvent('luatest', sender)
				return StringUtil.Substitution('{0}-{1}', 'a', item.num), heard  -- a static method
			", item, sender);

			Assert.True(Global.hasLuaUI);
			Assert.Equal(7, item.num);
			var results = (object[])result;
			Assert.Equal("a-7", results[0]);
			Assert.Same(sender, results[1]);
		}
		finally
		{
			Global.hasLuaUI = false;
			Object.DestroyImmediate(sender);
		}
	}

	[Fact]
	public void AnExceptionInABoundCallIsALuaErrorEveryTime()
	{
		object caught = Run(@"
			local n = 0
			for i = 1, 2000 do
				local ok, err = pcall(GZIP.Decode, 'not gzip')
				if not ok and string.find(tostring(err), 'Exception') then n = n + 1 end
			end
			return n
		");
		Assert.Equal(2000L, System.Convert.ToInt64(caught));
	}
}
