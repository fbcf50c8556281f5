using UnityEngine;

/// <summary>
/// Lets the mouse wheel over a scroll slider move it, half a slider length a wheel unit.
/// </summary>
public class NGUIExtraSliderScrollControl : MonoBehaviour
{
    public float scrollWheelFactor = 0.5f;

    private void OnScroll(float delta)
    {
        UISlider slider = GetComponent<UISlider>();
        if (slider != null)
        {
            slider.value -= delta * scrollWheelFactor;
        }
    }
}
