-- The tutorial's Lua side. It extends the global GuideUtil, which is also the C# GuideUtil's
-- type table once the bindings are registered, so the C# statics are reached through it.
GuideUtil = GuideUtil or {}

-- The role's screen flags the guide sets; ShowChenXiao: the guide figure is up.
DataManager = DataManager or {}
DataManager.role = DataManager.role or {}

-- Whether the guide of that index still has to run for this role.
function GuideUtil.need_guide(index)
    return GuideUtil.NeedGuide(index)
end

-- A one-step guide on a form's back button (btn_back), taking every touch.
function GuideUtil.btn_back(root, compmentRoot)
    GuideUtil.draw(root, compmentRoot, { { "btn_back", "tip", 0, 4, 0, 0, "" } }, true, nil, false)
end

-- A one-step guide on a form's close button (btn_close); force takes every touch.
function GuideUtil.btn_close(root, compmentRoot, force)
    GuideUtil.draw(root, compmentRoot, { { "btn_close", "tip", 0, 4, 0, 0, "" } }, force, nil, false)
end

-- The skill tab's guide (GUIDE_INDEX_HERO_SKILL, 11): one step on the first skill's level-up
-- button, given as its rectangle in root coordinates, since the tab's rows are not yet in root
-- when the tab starts the guide. Ending the step records the guide.
function GuideUtil.pve_guide_hero_add_skill(root, compmentRoot)
    GuideUtil.drawByMainUI(root, compmentRoot, { { "tip", 0, 4, 860, 335, 160, 50, "" } }, true, "11", nil)
end

return GuideUtil
