-- The tutorial's constants: the guide indexes by name, and whether a failed story battle
-- plays its story again.
GuideConstants = {
    GUIDE_INDEX_HERO_SKILL = 11,
    repeatStoryWhenFailed = false,
}

return GuideConstants
