-- Bubble tips: short texts that float up over the screen. Tip.BubbleTips and
-- Tip.BubbleTipsSpecial show one through ShowText and SpecialShowText.
BubbleTips = BubbleTips or {}

-- The bubbles on screen, newest last: { text, fontsize, pos, color, special }.
BubbleTips.shown = BubbleTips.shown or {}

function BubbleTips.ShowText(msg, fontsize, pos, color)
    table.insert(BubbleTips.shown, { text = msg, fontsize = fontsize, pos = pos, color = color, special = false })
end

-- The special bubble (a hero card's notice) is marked special; given the card, it rises there as
-- fly text from pos, and once risen the card takes its overlay away.
function BubbleTips.SpecialShowText(msg, fontsize, pos, color, parent)
    table.insert(BubbleTips.shown, { text = msg, fontsize = fontsize, pos = pos, color = color, special = true })
    if parent then
        local fly = MFUIFlyText(msg, 20, 0.6)
        if pos then
            fly.X = pos.x
            fly.Y = pos.y
        end
        fly.TextColor = color
        fly:Show(parent, function()
            parent:FinishTipShow()
        end, fontsize)
    end
end

return BubbleTips
