using CommonUI.Editor.UI;

namespace MFUI
{
    /// <summary>
    /// The busy indicator on the alert layer while a request is under way: each StartLoading
    /// shows one until its Stop.
    /// </summary>
    public class Loading : UECanvas
    {
        public static Loading StartLoading()
        {
            Loading loading = new Loading();
            loading.Name = "loading";
            loading.setSize(UIStage.SCREEN_WIDTH, UIStage.SCREEN_HEIGHT);
            MFUISystem.AddToAlertLayer(loading);
            return loading;
        }

        public void Stop()
        {
            if (!IsDispose)
            {
                RemoveFromParent(true);
            }
        }
    }
}
