using System.Collections;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using Ice;

/// <summary>
/// The loading screen between login and the main city, entered once the game server is connected.
/// It loads the player's data through the sessions (the configs they need and the battle templates,
/// then the role, its heroes, its items, its formations and its PvE progress from the role object)
/// and then enters the main city.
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
            foreach (HeroView view in stream.readSeq<HeroView>())
            {
                role.AddHero(view);
            }
        });
        // The role's items, each into its bag.
        GameDataManager.Instance.equipData = new EquipData();
        Request("getItems", (BasicStream stream) =>
        {
            DropUtils.ParseDropItems(stream.readSeq<ItemView>());
        });
        FormationData formations = new FormationData();
        List<FormationView> views = new List<FormationView>();
        Request("getFormationBuffs", (BasicStream stream) =>
        {
            foreach (FormationBuffView view in stream.readSeq<FormationBuffView>())
            {
                formations.FormationChange(view);
            }
        });
        Request("getFormations", (BasicStream stream) =>
        {
            views.AddRange(stream.readSeq<FormationView>());
        });
        // The PvE progress, a chapter at a time.
        PvEData pve = new PvEData();
        Request("getBigCopyViews", (BasicStream stream) =>
        {
            foreach (BigCopyView view in stream.readSeq<BigCopyView>())
            {
                pve.LoadChapter(view);
            }
        });
        while (mWaiting > 0)
        {
            yield return null;
        }
        foreach (FormationView view in views)
        {
            formations.FormationList.Add(ToFormation(view, formations));
        }
        GameDataManager.Instance.formationData = formations;
        GameDataManager.Instance.roleData = role;
        GameDataManager.Instance.pveData = pve;
        ScreenViewMgr.Instance.NavTo("StateMainMenu");
    }

    // A formation as the server sends it, with its buff item from the role's items.
    private static Formation ToFormation(FormationView view, FormationData formations)
    {
        Formation f = new Formation();
        f.id = view.id;
        f.index = view.index;
        foreach (FormationPosView pos in view.postions)
        {
            f.PosInfo[(Constants.HeroPositionType)pos.index] = pos;
        }
        f.currFormationBuff = formations.GetFormationBuff(view.buffItemId);
        f.CompositeCombat = view.battlePower;
        f.currBreakType = view.buffAdvancedType;
        foreach (IntIntPair level in view.buffAdvancedLevels)
        {
            f.BreakLevels[level.first] = level.second;
        }
        f.formationBreak = FormationBreakConfig.GetDataStatic(view.GetBuffAdvancedLevel(view.buffAdvancedType), view.buffAdvancedType);
        return f;
    }

    // A request to the role object itself; the reply is read by read, unless this loading has
    // already been replaced.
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
            if (!isRunning)
            {
                return;
            }
            read(stream);
            mWaiting--;
        };
        GameSession.Instance.queueAsyncTask(task);
    }
}
