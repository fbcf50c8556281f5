-- Common tables the C# screens read: which source groups drop a soul, and the default daily
-- challenges of a PvE stage.
local CommonConfig = {}

-- The source group (GainWay of AcquireMedConfig) of a soul, by item id; a soul not listed comes
-- from every source.
CommonConfig.souOutputFilter = {
    s101 = { { GainWay = "soul" } },
}

function CommonConfig:GetSouOutputFilter(itemID)
    return self.souOutputFilter[itemID] or {}
end

-- Challenges a day of a PvE stage the server has not reported yet.
function GetDefaultPvEChalengeTimes()
    return 5
end

return CommonConfig
