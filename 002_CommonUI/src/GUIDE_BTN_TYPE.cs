/// <summary>
/// Guide button kinds numbered 0 to 5, where 0 means no guide.
/// </summary>
public enum GUIDE_BTN_TYPE
{
	GUIDE_BTN_NONE = 0, //无指引
	GUIDE_BTN_ATT = 1,
	GUIDE_BTN_DEF = 2,
	GUIDE_BTN_TRICK = 3,
	GUIDE_BTN_BIGSKILL = 4,
	GUIDE_BTN_SKIP = 5,
}
