-- The client's main script, run by XSanguoLuaEngine.Launch once the bindings are registered.
-- DataManager holds the screens' shared state, which C# also writes through doString.
DataManager = DataManager or {}

-- The global modules C# calls by name: bubble tips and the tutorial.
require "script.common.BubbleTips"
require "script.State.StateGuide.GuideUtil"
