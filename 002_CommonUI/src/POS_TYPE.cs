/// <summary>
/// Left, right and center numbered 0 to 2, with -1 meaning none.
/// </summary>
public enum POS_TYPE
{
	POS_NONE = -1,
	POS_LEFT = 0,
	POS_RIGHT,
	POS_CENTER
}
