using GardeVanCommon.Plugin;
using UnityEngine;

/// <summary>
/// The one-on-one scene between two generals, shown on the UI effect camera: the two stand face
/// to face, arrows fly from one to the other, and the duel's outcome decides the winner.
/// </summary>
public class OneVsOneLocal : MonoBehaviour
{
    private GameObject scene;
    private GameObject ourUnit;
    private GameObject enemyUnit;

    /// <summary>
    /// Our general won the finished duel.
    /// </summary>
    public bool isOurWin;
    public XSGValidateSoloEvent solo;

    public void Play(XSGValidateSoloEvent soloEvent)
    {
        CleanScene();
        solo = soloEvent;
        isOurWin = soloEvent.isSoloOver && soloEvent.ourRemainHP > soloEvent.enemyRemainHP;
        Util.ShowUIEffectCamera(true);
        scene = new GameObject("OneVsOne");
        ourUnit = new GameObject("solo_" + soloEvent.ourTemplateID);
        ourUnit.transform.parent = scene.transform;
        ourUnit.transform.localPosition = new Vector3(-3, 0, 0);
        enemyUnit = new GameObject("solo_" + soloEvent.enemyTemplateID);
        enemyUnit.transform.parent = scene.transform;
        enemyUnit.transform.localPosition = new Vector3(3, 0, 0);
    }

    /// <summary>
    /// An arrow from one general to the other; it is gone when it arrives.
    /// </summary>
    public OneVsOneArrow Shoot(bool fromOur)
    {
        GameObject from = fromOur ? ourUnit : enemyUnit;
        GameObject to = fromOur ? enemyUnit : ourUnit;
        GameObject arrow = new GameObject("arrow");
        arrow.transform.parent = scene.transform;
        arrow.transform.position = from.transform.position;
        OneVsOneArrow mono = arrow.AddComponent<OneVsOneArrow>();
        iTween.MoveTo(arrow, iTween.Hash("position", to.transform.position, "time", 0.5f, "oncomplete", "arriveToDes"));
        return mono;
    }

    /// <summary>
    /// The scene goes and the effect camera hides; the battle roots go too, the constant ones
    /// stay.
    /// </summary>
    public void CleanScene()
    {
        Util.clearBattle();
        if (scene != null)
        {
            Destroy(scene);
            scene = null;
        }
        if (Util.UIEffectCamera != null)
        {
            Util.ShowUIEffectCamera(false);
        }
    }
}
