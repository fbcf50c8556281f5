-- The client's main script, run by XSanguoLuaEngine.Launch once the bindings are registered.
-- DataManager holds the screens' shared state, which C# also writes through doString.
DataManager = DataManager or {}
