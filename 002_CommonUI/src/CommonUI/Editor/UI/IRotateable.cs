/*
 * Declares the contract for objects whose X scale, Y scale and rotation can be set and read back
 * as floats.
 */
namespace CommonUI.Editor.UI
{
    interface IRotateable
    {
        void SetScaleX(float value);

        void SetScaleY(float value);

        void SetRotate(float value);

        float GetScaleX();

        float GetScaleY();

        float GetRotate();
    }
}
