using System.Collections.Generic;
using CommonUI.Gemo;
using UnityEngine;

/// <summary>
/// The 3D formation shown behind the forms. A form's help button sets Clickable off while the
/// help is up. The formation in use stands as one object per hero on the 3x3 grid (scene
/// positions 0 to 8, a cell 2 units apart); a press on one cell and a release on another moves
/// the hero there (swapping).
/// </summary>
public class Formation3DManager
{
    private static Formation3DManager sInstance;

    public static Formation3DManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new Formation3DManager();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Set off by a form's help button; the grid's own press and release do not read it.
    /// </summary>
    public bool Clickable = true;

    public delegate void FormationArragedHandler(HeroData hero, Constants.HeroPositionType pos);
    public delegate void FormationClickHandler(HeroData hero);
    public delegate void FormationRemovedHandler(HeroData hero);
    public delegate void FormationChangeHandler(Formation formation);

    /// <summary>Cell size of the grid on the form, in UI units, and its top-left corner.</summary>
    public const float CellUI = 120f;
    public const float OriginX = 200f;
    public const float OriginY = 120f;

    public static bool IsNeedDispose;
    public FormationArragedHandler OnFormationArraged;
    public FormationClickHandler OnFormationClicked;
    public FormationRemovedHandler OnFormationRemoved;
    public FormationChangeHandler OnFormationChanged;
    public bool NeedRefresh;
    public bool IsChangge;
    public bool MFMoving;
    private GameObject mRoot;
    private readonly Dictionary<Constants.HeroPositionType, HeroData> mHeros = new Dictionary<Constants.HeroPositionType, HeroData>();
    private readonly Dictionary<Constants.HeroPositionType, GameObject> mModels = new Dictionary<Constants.HeroPositionType, GameObject>();
    private int mPressPos = -1;

    public bool IsInited
    {
        get { return mRoot != null; }
    }

    public int FormationHeroCount
    {
        get { return mHeros.Count; }
    }

    /// <summary>The heroes on the grid by position.</summary>
    public Dictionary<Constants.HeroPositionType, HeroData> Heros
    {
        get { return mHeros; }
    }

    private static Formation Current
    {
        get { return GameDataManager.Instance.formationData != null ? GameDataManager.Instance.formationData.GetDefaultFormation() : null; }
    }

    public void ShowFormation()
    {
        if (mRoot == null)
        {
            mRoot = new GameObject("Formation3D");
        }
        mRoot.SetActive(true);
        RefreshFormation();
    }

    public void HideFormation()
    {
        if (mRoot != null)
        {
            mRoot.SetActive(false);
        }
    }

    public void DisposeFormation()
    {
        if (mRoot != null)
        {
            Object.DestroyImmediate(mRoot);
        }
        mRoot = null;
        mHeros.Clear();
        mModels.Clear();
        IsNeedDispose = false;
    }

    /// <summary>Stands the formation's grid heroes in their cells; false when there is none.</summary>
    public bool RefreshFormation()
    {
        Formation f = Current;
        if (f == null || mRoot == null)
        {
            return false;
        }
        mHeros.Clear();
        foreach (KeyValuePair<Constants.HeroPositionType, com.GardeVan.Protocol.FormationPosView> pos in f.PosInfo)
        {
            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(pos.Value.heroId);
            if (hero != null && (int)pos.Key < Formation.FirstHelpPos)
            {
                mHeros[pos.Key] = hero;
            }
        }
        DisposeUnusedHeros();
        foreach (KeyValuePair<Constants.HeroPositionType, HeroData> h in mHeros)
        {
            GameObject go;
            if (!mModels.TryGetValue(h.Key, out go) || go == null)
            {
                go = new GameObject("hero_" + h.Value.TemplateID);
                go.transform.parent = mRoot.transform;
                mModels[h.Key] = go;
            }
            go.name = "hero_" + h.Value.TemplateID;
            int scene = HeroPos2ScenePos(h.Key);
            go.transform.localPosition = new Vector3((scene % 3) * 2f, 0, (scene / 3) * 2f);
        }
        NeedRefresh = false;
        return true;
    }

    /// <summary>Puts a hero on the first free open cell; false when the grid is full.</summary>
    public bool ArrageHero(HeroData hero)
    {
        Formation f = Current;
        if (f == null || f.IsFullHeros() || f.GetFormationPosByHeroID(hero.heroView.id) != null)
        {
            return false;
        }
        Constants.HeroPositionType pos = GetValidPos(true);
        GameDataManager.Instance.formationData.UpdateHeroPos(f, hero.heroView.id, pos);
        IsChangge = true;
        RefreshFormation();
        if (OnFormationArraged != null)
        {
            OnFormationArraged(hero, pos);
        }
        return true;
    }

    /// <summary>Forgets the cell the player pressed last.</summary>
    public void UpdateCurrCoverPos()
    {
        mPressPos = -1;
    }

    public Point2D GetHeroMFUIPos(HeroData hero)
    {
        foreach (KeyValuePair<Constants.HeroPositionType, HeroData> h in mHeros)
        {
            if (h.Value == hero)
            {
                return GetMFUIPos(h.Key);
            }
        }
        return null;
    }

    /// <summary>The form position of the hero of a template on the grid, or null.</summary>
    public Point2D GetHeroMFUIPos(int templateID)
    {
        foreach (KeyValuePair<Constants.HeroPositionType, HeroData> h in mHeros)
        {
            if (h.Value.TemplateID == templateID)
            {
                return GetMFUIPos(h.Key);
            }
        }
        return null;
    }

    /// <summary>The form position of some hero of the team (the first), or null.</summary>
    public Point2D GetOneHeroInTeam()
    {
        foreach (Constants.HeroPositionType pos in mHeros.Keys)
        {
            return GetMFUIPos(pos);
        }
        return null;
    }

    public Point2D GetHeroUnityScreenPos(HeroData hero)
    {
        foreach (KeyValuePair<Constants.HeroPositionType, HeroData> h in mHeros)
        {
            GameObject go;
            if (h.Value == hero && mModels.TryGetValue(h.Key, out go) && Camera.main != null)
            {
                Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
                return new Point2D(p.x, p.y);
            }
        }
        return null;
    }

    public Point2D GetValidMFUIPos(Constants.HeroPositionType pos)
    {
        return IsPosOpened(pos) ? GetMFUIPos(pos) : null;
    }

    /// <summary>The centre of a grid cell on the form.</summary>
    public Point2D GetMFUIPos(Constants.HeroPositionType pos)
    {
        int scene = HeroPos2ScenePos(pos);
        return new Point2D(OriginX + (scene % 3 + 0.5f) * CellUI, OriginY + (scene / 3 + 0.5f) * CellUI);
    }

    /// <summary>The first open cell, free (empty) or not.</summary>
    public Constants.HeroPositionType GetValidPos(bool empty)
    {
        for (int i = 0; i < Formation.FirstHelpPos; i++)
        {
            Constants.HeroPositionType pos = (Constants.HeroPositionType)i;
            if (IsPosOpened(pos) && (!empty || !mHeros.ContainsKey(pos)))
            {
                return pos;
            }
        }
        return Constants.HeroPositionType.Pos0;
    }

    public bool IsHeroExists(int templateID)
    {
        foreach (HeroData hero in mHeros.Values)
        {
            if (hero.TemplateID == templateID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Takes away the models of cells that no longer hold a hero.</summary>
    public void DisposeUnusedHeros()
    {
        foreach (Constants.HeroPositionType pos in new List<Constants.HeroPositionType>(mModels.Keys))
        {
            if (!mHeros.ContainsKey(pos))
            {
                Object.DestroyImmediate(mModels[pos]);
                mModels.Remove(pos);
            }
        }
    }

    /// <summary>The grid cell under the pointer (UI coordinates), or -1.</summary>
    public int Mouse2FormationPos()
    {
        Vector3 m = Input.mousePosition;
        int col = (int)System.Math.Floor((m.x - OriginX) / CellUI);
        int row = (int)System.Math.Floor((m.y - OriginY) / CellUI);
        return col < 0 || col > 2 || row < 0 || row > 2 ? -1 : row * 3 + col;
    }

    public void OnFormationPosMouseDown(int scenePos)
    {
        mPressPos = scenePos;
        MFMoving = false;
    }

    public void OnFormationPosMouseDrag(int scenePos)
    {
        MFMoving = mPressPos >= 0 && scenePos != mPressPos;
    }

    /// <summary>A release on the pressed cell is a click; on another cell it moves the hero.</summary>
    public void OnFormationPosMouseUp(int scenePos)
    {
        int from = mPressPos;
        mPressPos = -1;
        MFMoving = false;
        HeroData hero;
        if (from < 0 || !mHeros.TryGetValue(ScenePos2HeroPos(from), out hero))
        {
            return;
        }
        if (scenePos == from)
        {
            if (OnFormationClicked != null)
            {
                OnFormationClicked(hero);
            }
            return;
        }
        if (scenePos < 0)
        {
            GameDataManager.Instance.formationData.RemoveFormationPosByHero(hero.heroView.id);
            RefreshFormation();
            if (OnFormationRemoved != null)
            {
                OnFormationRemoved(hero);
            }
            return;
        }
        Formation f = Current;
        Constants.HeroPositionType to = ScenePos2HeroPos(scenePos);
        HeroData other;
        if (mHeros.TryGetValue(to, out other))
        {
            GameDataManager.Instance.formationData.UpdateHeroPos(f, other.heroView.id, ScenePos2HeroPos(from));
        }
        GameDataManager.Instance.formationData.UpdateHeroPos(f, hero.heroView.id, to);
        IsChangge = true;
        RefreshFormation();
        if (OnFormationChanged != null)
        {
            OnFormationChanged(f);
        }
    }

    /// <summary>Scene cells and formation positions are numbered alike (0 to 8).</summary>
    public Constants.HeroPositionType ScenePos2HeroPos(int scenePos)
    {
        return (Constants.HeroPositionType)scenePos;
    }

    public int HeroPos2ScenePos(Constants.HeroPositionType pos)
    {
        return (int)pos;
    }

    /// <summary>A grid cell is open while it holds a hero or the formation has room for one more.</summary>
    public bool IsPosOpened(Constants.HeroPositionType pos)
    {
        Formation f = Current;
        return (int)pos < Formation.FirstHelpPos && (f == null || mHeros.ContainsKey(pos) || mHeros.Count < f.CurrMaxHeroNum);
    }
}
