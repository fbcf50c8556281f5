-- The login server's announcement text (LoginUI.ShowAnnouncement), kept with the callback that
-- LoginUI hands over until the announcement is closed.
local AnnounceUI = {}

AnnounceUI.text = nil

function AnnounceUI.ShowAnnounce(text, callback)
    AnnounceUI.text = text
    AnnounceUI.callback = callback
end

function AnnounceUI.Close()
    AnnounceUI.text = nil
    AnnounceUI.callback = nil
end

return AnnounceUI
