/// <summary>
/// Game constants and the kinds of position and difficulty.
/// </summary>
public class Constants
{
    /// <summary>
    /// Text colours (RGBA) of the hero screens: brown for descriptions, green for quotes.
    /// </summary>
    public const uint COLOR_BROWN = 0x8B5A2BFF;
    public const uint COLOR_GREEN = 0x00FF00FF;

    /// <summary>
    /// Formation positions: 0 to 8 are the 3x3 grid in rows of three (3 to 5 the middle row),
    /// 9 and up the rescue slots.
    /// </summary>
    public enum HeroPositionType
    {
        Pos0, Pos1, Pos2, Pos3, Pos4, Pos5, Pos6, Pos7, Pos8, Pos9, Pos10, Pos11
    }

    public enum PvEDifficultyType
    {
        DIFF_NORMAL,
        DIFF_ELITE,
        DIFF_HERO
    }
}
