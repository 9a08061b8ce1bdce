-- The entry script: LuaManager runs this file, then its global function Main.
function Main()
	print("Main.lua: started")
end
