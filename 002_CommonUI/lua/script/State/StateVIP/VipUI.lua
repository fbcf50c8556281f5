-- The membership screen's state in its plainest form: ShowNoneState records the tier list,
-- without a tier picked, as the state to open on; no screen is drawn.
local VipUI = {}

VipUI.state = nil

function VipUI:ShowNoneState()
    self.state = "none"
end

return VipUI
