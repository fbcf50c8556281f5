using com.GardeVan.Protocol;
using CommonUI.Display.Text;

/// <summary>
/// The client's servant for the game server's notices: the main-menu red-point notes go to
/// RedDotManager and the announcements to the scrolling marquee, on the main thread.
/// </summary>
internal class NoticeObserver : ServantCallback
{
    public int dispatcher(string operation, Ice.BasicStream stream)
    {
        stream.startReadEncaps();
        if (operation == "redPointNotes")
        {
            MajorUIRedPointNote[] notes = stream.readSeq<MajorUIRedPointNote>();
            AsyncDispatcher.Dispatcher(() => RedDotManager.Instance.UpdateStates(notes));
            return 0;
        }
        if (operation == "announce")
        {
            string text = stream.readString();
            AsyncDispatcher.Dispatcher(() => MFUISclAnnounce.getInstance().Show(new AttributedString(text)));
            return 0;
        }
        return 1;
    }
}
