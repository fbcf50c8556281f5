/// <summary>
/// Three display layers numbered 0 to 2: HUD, UI and alert.
/// </summary>
public enum FormLayer
{
	FORM_LAYER_HUD 		= 0,
	FORM_LAYER_UI 		= 1,
	FORM_LAYER_ALERT 	= 2,
}
