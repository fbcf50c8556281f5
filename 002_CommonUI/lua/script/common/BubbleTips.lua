-- Bubble tips: short texts that float up over the screen. Tip.BubbleTips and
-- Tip.BubbleTipsSpecial show one through ShowText and SpecialShowText.
BubbleTips = BubbleTips or {}

-- The bubbles on screen, newest last: { text, fontsize, pos, color, special }.
BubbleTips.shown = BubbleTips.shown or {}

function BubbleTips.ShowText(msg, fontsize, pos, color)
    table.insert(BubbleTips.shown, { text = msg, fontsize = fontsize, pos = pos, color = color, special = false })
end

-- The special bubble (a hero card's notice) is drawn the same way, marked special.
function BubbleTips.SpecialShowText(msg, fontsize, pos, color)
    table.insert(BubbleTips.shown, { text = msg, fontsize = fontsize, pos = pos, color = color, special = true })
end

return BubbleTips
