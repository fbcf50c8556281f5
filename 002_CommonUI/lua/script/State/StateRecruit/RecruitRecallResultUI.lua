-- The recruit result screen, also the 3D preview of a hero card: Show keeps the heroes it shows
-- and whether they are awakened.
local RecruitRecallResultUI = {}
RecruitRecallResultUI.__index = RecruitRecallResultUI

-- The screen shown last.
RecruitRecallResultUI.current = nil

function RecruitRecallResultUI.new()
    return setmetatable({ state = nil }, RecruitRecallResultUI)
end

function RecruitRecallResultUI:Show(heroes, awaken)
    self.heroes = heroes
    self.awaken = awaken
    RecruitRecallResultUI.current = self
end

return RecruitRecallResultUI
