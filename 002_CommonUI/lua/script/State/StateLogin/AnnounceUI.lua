-- The login server's announcement text (LoginUI.ShowAnnouncement): kept until closed, when the
-- callback runs.
local AnnounceUI = {}

AnnounceUI.text = nil

function AnnounceUI.ShowAnnounce(text, callback)
    AnnounceUI.text = text
    AnnounceUI.callback = callback
end

function AnnounceUI.Close()
    AnnounceUI.text = nil
    local callback = AnnounceUI.callback
    AnnounceUI.callback = nil
    if callback ~= nil then
        callback()
    end
end

return AnnounceUI
