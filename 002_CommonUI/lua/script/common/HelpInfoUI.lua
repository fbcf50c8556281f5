-- The help page of a form, opened by the form's help button (btn_bangzhu) with the layout
-- file of the form it explains.
local HelpInfoUI = {}

-- The layout file whose help was opened last, or nil.
HelpInfoUI.current = nil

function HelpInfoUI:Show(res)
    self.current = res
end

return HelpInfoUI
