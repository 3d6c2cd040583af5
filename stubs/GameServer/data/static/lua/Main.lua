-- Main.lua, which LuaVM runs from the lua bundle when the login screen starts Lua. The game calls
-- into it: SDK.TryExit calls CloseUI when the back key is pressed while a Lua screen is open
-- (Global.hasLuaUI) and no other screen is over it.

-- Closes the Lua screen (the top one) and says no Lua screen is open.
function CloseUI()
	local ui = UIManager.getPreUI()
	if ui ~= nil then
		ui:Close()
	end
	Global.hasLuaUI = false
end
