-- The client's main script, run by XSanguoLuaEngine.Launch once the bindings are registered.
-- DataManager holds the screens' shared state, which C# also writes through doString.
DataManager = DataManager or {}

-- The global modules C# calls by name: bubble tips and the tutorial.
require "script.common.BubbleTips"
require "script.State.StateGuide.GuideUtil"

-- The hero screens: the card detail module, the tables the sources of an item write, and the
-- default stage challenges.
require "script.hero.HeroCardDetailModule"
require "script.Config.CommonConfig"
DataManager.pvp = DataManager.pvp or {}
DataManager.northBattle = DataManager.northBattle or {}
DataManager.events = DataManager.events or {}
DataManager.vip = DataManager.vip or {}
DataManager.heroWakeUp = DataManager.heroWakeUp or {}
