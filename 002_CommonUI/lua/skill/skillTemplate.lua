-- The battle's stat caps that the skill-template helper asks for (per ten thousand).
function GetMaxArmorLimit() return 6600 end
function GetMaxResistLimit() return 6600 end
function GetMaxCritRateLimit() return 6600 end
function GetMinHitRateLimit() return 2500 end
