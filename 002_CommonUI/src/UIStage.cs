namespace MFUI
{
    /// <summary>
    /// Interim (issue 9): the stage's design size that Util converts menu positions into.
    /// </summary>
    public class UIStage
    {
        public const float SCREEN_WIDTH = 1136;
        public const float SCREEN_HEIGHT = 640;
    }
}
