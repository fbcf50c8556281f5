-- The month battle's main screen. A server note that the ladder has news makes it look for
-- gifts and reports to show.
local MonthBattleMainUI = {}

-- Gifts and battle reports waiting, and how many times the news was looked at.
MonthBattleMainUI.gifts = 0
MonthBattleMainUI.reports = 0
MonthBattleMainUI.newsChecks = 0

function MonthBattleMainUI.HasGiftOrReport()
    MonthBattleMainUI.newsChecks = MonthBattleMainUI.newsChecks + 1
    return MonthBattleMainUI.gifts > 0 or MonthBattleMainUI.reports > 0
end

return MonthBattleMainUI
