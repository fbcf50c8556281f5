/*
 * Spawns a loot chest that flies from where it dropped to a rest point, where it is either opened
 * by a click or flown to a collection point and removed. show builds the object and fills it from
 * a pooled bundle that loads asynchronously. iTween calls onstart and oncomplete by name.
 */
using UnityEngine;
using com.GardeVan.Protocol;

public class LootItemMono : MonoBehaviour
{
    private ItemView itemView;
    private Vector3 endPosition;
    public static LootItemMono show(Vector3 startPosition, Vector3  endPosition,ItemView itemView  = null)
    {   
        var go = new GameObject("lootItem");
        go.transform.parent = Util.GetRoot("LootItem").transform;
        go.transform.rotation = Quaternion.Euler(0, 90, 0);
        var lootMono = go.AddComponent<LootItemMono>();
        go.transform.position = startPosition;
        lootMono.endPosition = endPosition;
        lootMono.itemView = itemView;
        var bundleName = "/res/xSanguo/effect/diaoluobaoxiang.assetBundles";
        ObjectPoolMgr.Instance.LoadObjecPoolData(bundleName, (string error, ObjectPoolData objectPoolData) =>
        {
            if (go == null)
            {
                Debuger.LogWarning(" parent is null !");
                return;
            }

            // When the pool cannot provide a copy, the empty placeholder is destroyed rather than
            // left in the scene.
            if (!objectPoolData.IsCanClone)
            {
                Destroy(go);
                return;
            }
            objectPoolData.ApplyGameObject(go, true);
            iTween.MoveTo(go, iTween.Hash("position", lootMono.endPosition, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "delay", 0f));
        }, ObjectPoolType.ENEMY);
        return lootMono;
    }
    public void OnClick()
    {
        onstart();
        // Destroy takes effect at the end of the frame, so the transform can still be read for the
        // panel position on the next line.
        Destroy(gameObject);
        PanelLootItem.Show().setup(Util.GetNGUIPosition( this.transform.position),itemView);

    }

    public void AutoColect()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", Util.finalPosition, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "delay", 1.5,"onstart","onstart", "oncomplete", "oncomplete"));
         iTween.ScaleTo(gameObject, iTween.Hash("scale",Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeOutQuad, "delay", 1.5));
    }

    void onstart()
    {
        // Moves the root to the chest child's world position and zeroes the child's local offset,
        // so later moves start from where the chest is drawn.
        var item = Util.getChildBone(this.transform, "baoxiang");
        transform.position = item.position;
        item.localPosition = Vector3.zero;
    }

    void oncomplete()
    {
        Destroy(gameObject,0.1F);
        SignalSlot.ExcCollectDropItem();
    }
}
