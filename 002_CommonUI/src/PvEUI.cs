/// <summary>
/// The PvE stage screen. HeroSoulAcquire only holds a field of this type; the screen itself is
/// reached through the state StatePvE.
/// </summary>
public class PvEUI : MFUIFormBase
{
}
