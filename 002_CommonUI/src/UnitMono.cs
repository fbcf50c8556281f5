using System.Collections.Generic;
using CommonAI.Zone;
using UnityEngine;

/// <summary>
/// A unit on the battlefield: the root object that carries the model (with its animations and
/// meshes), the anchor of the name panel, and the foot effect. The battle drives it through its
/// events.
/// </summary>
public class UnitMono : MonoBehaviour
{
    public U3DZoneUnit unit;
    public XSanguoUnitDimic XUnitDimic;
    public Transform tranNameBuff;
    public AnimaterMono animater;
    public NamePanel namePanel;
    private GameObject footEffect;

    /// <summary>
    /// Builds the unit under the "BattleUnits" root at its zone position (zone y is the ground's
    /// z). The model comes from the hero's bundle when it has loaded; its animations are the
    /// standard clips and the actions of the unit's skills.
    /// </summary>
    public static UnitMono Create(U3DZoneUnit unit, XSanguoUnitDimic dimic, float x, float y)
    {
        GameObject go = new GameObject("unit_" + unit.ObjectID);
        go.transform.parent = Util.GetRoot("BattleUnits").transform;
        go.transform.position = new Vector3(x, 0, y);
        UnitMono mono = go.AddComponent<UnitMono>();
        mono.unit = unit;
        mono.XUnitDimic = dimic;
        dimic.unit = unit;

        mono.tranNameBuff = new GameObject("name_buff").transform;
        mono.tranNameBuff.parent = go.transform;
        mono.tranNameBuff.localPosition = new Vector3(0, 2, 0);
        mono.footEffect = new GameObject("foot_effect");
        mono.footEffect.transform.parent = go.transform;

        ObjectPoolMgr.Instance.Load("/res/xSanguo/hero/" + unit.TemplateID + ".assetBundles", delegate (string error, Object target)
        {
            // A unit whose model is missing still fights, as an empty model.
            if (error != null)
            {
                Debuger.LogError(error);
            }
            if (go == null)
            {
                // The battle went before the model came: the copy goes too, and so gives its
                // reference back to the pool.
                if (target is GameObject)
                {
                    Object.Destroy((GameObject)target);
                }
                return;
            }
            GameObject model = target as GameObject ?? new GameObject(unit.TemplateID.ToString());
            model.transform.parent = go.transform;
            model.transform.localPosition = Vector3.zero;
            Animation animation = model.GetComponent<Animation>() ?? model.AddComponent<Animation>();
            foreach (string clip in new string[] { "f_idle", "f_run", "f_attack01", "f_hurt", "f_dead", "f_win" })
            {
                AddClip(animation, clip, 1f);
            }
            UnitInfo info = Util.BattleMgr.TemplatesMgr.getUnit(unit.TemplateID);
            List<LaunchSkill> skills = info != null ? info.Skills : new List<LaunchSkill>();
            foreach (LaunchSkill ls in skills)
            {
                SkillTemplate skill = Util.BattleMgr.TemplatesMgr.getSkill(ls.SkillID);
                foreach (UnitActionData action in skill != null ? skill.ActionQueue : new List<UnitActionData>())
                {
                    AddClip(animation, action.ActionName, action.TotalTimeMS / 1000f);
                }
            }
            model.AddComponent<MeshRenderMono>().setup(model.transform);
            mono.animater = model.AddComponent<AnimaterMono>();
            mono.animater.unitMono = mono;
        }, unit.Force == 0 ? ObjectPoolType.OUR : ObjectPoolType.ENEMY);
        return mono;
    }

    private static void AddClip(Animation animation, string name, float length)
    {
        AnimationClip clip = new AnimationClip();
        clip.name = name;
        clip.length = length;
        animation.AddClip(clip, name);
    }

    /// <summary>
    /// Removes the ring under the unit's feet after delay seconds.
    /// </summary>
    public void ClearFootEffect(float delay)
    {
        if (footEffect != null)
        {
            Destroy(footEffect, delay);
        }
    }

    /// <summary>
    /// The model's death fade has ended: the unit and its name panel go.
    /// </summary>
    void AlphaEndDestroy()
    {
        if (namePanel != null)
        {
            Destroy(namePanel.gameObject);
        }
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        if (namePanel != null)
        {
            Destroy(namePanel.gameObject);
        }
    }
}
