/// <summary>
/// Lists tip kinds: HP, MP, words, buff changes and animator speed.
/// </summary>
public enum TipsType
{
    HP,
    MP,
    Words,
    BUFF_UP,
    BUFF_DOWN,
    BUFF_TIPS,
    ANIMATER_SPEED
}
