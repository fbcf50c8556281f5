-- Guan Yu's Strike (battle_skill 1001): the functions that the plug-in calls for its blows.

-- The blow: a physical hit of an eighth of Guan Yu's full HP.
function OH_1001(hitter, attacker, source)
  return hitter:GetPhyDamage(attacker.mUnit.MaxHP // 8, attacker, hitter)
end

-- After each blow the next enemy death fires his passive Triumph (1003) once.
function OnStrike_1001(attacker, hitter, source)
  attacker:RemoveSceneListener(1003)
  attacker:AddSceneListener(2, 1003, 1) -- XSGListenerAdapter.ListenerType.OnEnemyDead
  return true
end
