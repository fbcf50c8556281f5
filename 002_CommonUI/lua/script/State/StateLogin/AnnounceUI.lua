-- The login server's announcement text (LoginUI.ShowAnnouncement), kept with the callback that
-- LoginUI hands over until the announcement is closed.
local AnnounceUI = {}

AnnounceUI.text = nil

function AnnounceUI.ShowAnnounce(text, callback)
    AnnounceUI.text = text
    AnnounceUI.callback = callback
end

-- Closing the announcement hands back to LoginUI through its callback.
function AnnounceUI.Close()
    local callback = AnnounceUI.callback
    AnnounceUI.text = nil
    AnnounceUI.callback = nil
    if callback ~= nil then
        callback()
    end
end

return AnnounceUI
