-- The sources of items other than stages: a row each with its icon (ID), kind (type; 3 is a
-- feature the player goes to), name, tip, the screen it goes to (GoTo) and its group (GainWay).
local AcquireMedConfig = {}

AcquireMedConfig.rows = {
    { ID = "func_arena", type = 3, name = "Arena", Tips = "Duel for soul coins", GoTo = "Jingjichang", GainWay = "soul" },
    { ID = "func_shop", type = 3, name = "Merchant", Tips = "Buy souls with coins", GoTo = "Shangren", GainWay = "soul" },
    { ID = "func_mall", type = 3, name = "Mall", Tips = "Buy with ingots", GoTo = "Shangcheng", GainWay = "all" },
    { ID = "func_pve", type = 1, name = "Stages", Tips = "Listed above", GoTo = "Chuzheng", GainWay = "all" },
}

function AcquireMedConfig:GetConfigByType(gainWay)
    local t = {}
    for _, row in ipairs(self.rows) do
        if row.GainWay == gainWay then
            table.insert(t, row)
        end
    end
    return t
end

-- Every row; the argument is the group set the caller asks for (1: all).
function AcquireMedConfig:GetAllConfig(set)
    return self.rows
end

return AcquireMedConfig
