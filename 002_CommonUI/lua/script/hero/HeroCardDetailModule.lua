-- The hero card detail: MFUIHeroCardDetail.Show hands the hero (a HeroData) over, and the detail
-- keeps it.
HeroCardDetailModule = HeroCardDetailModule or {}

-- The hero shown, or nil, and how many times a card was shown.
HeroCardDetailModule.hero = nil
HeroCardDetailModule.count = 0

function HeroCardDetailModule.ShowHeroCard(hero)
    HeroCardDetailModule.hero = hero
    HeroCardDetailModule.count = HeroCardDetailModule.count + 1
end

return HeroCardDetailModule
