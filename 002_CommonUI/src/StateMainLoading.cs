using System.Collections;
using com.GardeVan.Protocol;
using Ice;

/// <summary>
/// The loading screen between login and the main city, entered once the game server is connected.
/// It loads the player's data through the sessions (the configs they need and the battle templates,
/// then the role, its heroes and its items from the role object) and then enters the main city.
/// </summary>
public class StateMainLoading : ScreenView
{
    private int mWaiting;

    public override void OnEnter()
    {
        StartCoroutine(Load());
    }

    private IEnumerator Load()
    {
        GameSession session = GameSession.Instance;
        yield return StartCoroutine(HeroSession.Load(session, null));
        yield return StartCoroutine(ItemSession.Load(session, null));
        // The battle templates, which the hero screens read the models from.
        Util.BattleMgr.LoadTemplates();

        RoleData role = new RoleData();
        Request("getRoleView", (BasicStream stream) =>
        {
            role.roleView = new RoleView();
            role.roleView.__read(stream);
        });
        Request("getHeros", (BasicStream stream) =>
        {
            int n = stream.readSize();
            for (int i = 0; i < n; i++)
            {
                HeroView view = new HeroView();
                view.__read(stream);
                role.AddHero(view);
            }
        });
        // The role's items, each into its bag.
        GameDataManager.Instance.equipData = new EquipData();
        Request("getItems", (BasicStream stream) =>
        {
            DropUtils.ParseDropItems(stream.readSeq<ItemView>());
        });
        while (mWaiting > 0)
        {
            yield return null;
        }
        GameDataManager.Instance.roleData = role;
        GameDataManager.Instance.pveData = new PvEData();
        ScreenViewMgr.Instance.NavTo("StateMainMenu");
    }

    // A request to the role object itself; the reply is read by read.
    private void Request(string operation, System.Action<BasicStream> read)
    {
        mWaiting++;
        AsyncTask task = GameSession.CreateAsyncTask(operation, 3);
        task.prepare = (OutputStream stream) =>
        {
            return GameSession.Instance.role;
        };
        task.eventResponse = (BasicStream stream) =>
        {
            read(stream);
            mWaiting--;
        };
        GameSession.Instance.queueAsyncTask(task);
    }
}
