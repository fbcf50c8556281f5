-- The membership screen: ShowNoneState opens it on the tier list, without a tier picked.
local VipUI = {}

VipUI.state = nil

function VipUI:ShowNoneState()
    self.state = "none"
end

return VipUI
