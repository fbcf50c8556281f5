/// <summary>
/// Lists three kinds of talk line: big skill, rescue and dead.
/// </summary>
public enum TalkLineType
{
	BigSkill,
	Rescue,
    Dead
}
