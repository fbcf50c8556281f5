using System.Collections.Generic;
using com.GardeVan.Protocol;

/// <summary>
/// The player's prop bag: the props by server id, the hero souls by hero template, and events
/// for the changes the server sends.
/// </summary>
public class ItemData
{
    public delegate void DelegateItemChanged(PropsItemData item);

    public List<PropsItemData> items;
    /// <summary>The soul props by the hero template they recruit.</summary>
    public Dictionary<int, PropsItemData> souls = new Dictionary<int, PropsItemData>();
    public DelegateItemChanged itemChanged;
    public LuaEvent LuaOnItemChange = new LuaEvent();
    public LuaEvent LuaOnItemChangeChange = new LuaEvent();

    /// <summary>
    /// Reads the props table the bag needs and starts an empty bag.
    /// </summary>
    public void LoadConfig()
    {
        GameConfigManager.Instance.propsConfig.LoadPorpsConfig();
        items = new List<PropsItemData>();
        souls.Clear();
    }

    private List<PropsItemData> Bag
    {
        get
        {
            if (items == null)
            {
                items = new List<PropsItemData>();
            }
            return items;
        }
    }

    public PropsItemData GetItemByTemplateId(string templateId)
    {
        return Bag.Find(i => i.itemView != null && i.itemView.templateId == templateId);
    }

    /// <summary>How many of a prop template the bag holds.</summary>
    public int GetItemNum(string templateId)
    {
        int n = 0;
        foreach (PropsItemData item in Bag)
        {
            if (item.itemView != null && item.itemView.templateId == templateId)
            {
                n += item.itemView.num;
            }
        }
        return n;
    }

    public PropsItemData GetItemById(string id)
    {
        return Bag.Find(i => i.itemView != null && i.itemView.id == id);
    }

    /// <summary>Sets a prop's count (0 takes it out of the bag).</summary>
    public void UpdateItemNum(string id, int num)
    {
        PropsItemData item = GetItemById(id);
        if (item == null)
        {
            return;
        }
        item.itemView.num = num;
        if (num <= 0)
        {
            Bag.Remove(item);
        }
        Fire(item);
    }

    public List<PropsItemData> GetItemByType(PropsType type)
    {
        return Bag.FindAll(i => i.propsConfig != null && i.propsConfig.ItemTypeID == (int)type);
    }

    public List<PropsItemData> GetItemByPropValue(string propValue)
    {
        return Bag.FindAll(i => i.propsConfig != null && i.propsConfig.PropValue == propValue);
    }

    public List<PropsItemData> GetItemByPropery(string property)
    {
        return Bag.FindAll(i => i.propsConfig != null && i.propsConfig.Property == property);
    }

    public int GetItemNumByPropValue(string propValue)
    {
        int n = 0;
        foreach (PropsItemData item in GetItemByPropValue(propValue))
        {
            n += item.itemView.num;
        }
        return n;
    }

    /// <summary>Whether the bag holds need pieces of a template times times over.</summary>
    public bool IsComposable(string templateId, int need, int times)
    {
        return need > 0 && GetItemNum(templateId) >= need * System.Math.Max(1, times);
    }

    /// <summary>The server sent a prop: it enters the bag, takes the new count, or leaves at 0.</summary>
    public void ItemChange(ItemView view)
    {
        PropsItemData item = GetItemById(view.id);
        if (item == null)
        {
            if (view.num <= 0)
            {
                return;
            }
            item = new PropsItemData();
            item.itemView = view;
            item.propsConfig = GameConfigManager.Instance.propsConfig.QueryPropsById(view.templateId);
            Bag.Add(item);
        }
        else
        {
            item.itemView = view;
            if (view.num <= 0)
            {
                Bag.Remove(item);
            }
        }
        soulItemRefreash(view);
        Fire(item);
    }

    /// <summary>Keeps the soul list in step with a soul prop's count.</summary>
    public void soulItemRefreash(ItemView view)
    {
        PropsConfig cfg = GameConfigManager.Instance.propsConfig.QueryPropsById(view.templateId);
        int hero;
        if (cfg == null || cfg.ItemTypeID != (int)PropsType.PROPS_TYPE_SOUL || !int.TryParse(cfg.PropValue, out hero))
        {
            return;
        }
        PropsItemData item = GetItemById(view.id);
        if (item != null)
        {
            souls[hero] = item;
        }
        else
        {
            souls.Remove(hero);
        }
    }

    /// <summary>Whether the bag holds a chest to open.</summary>
    public bool HasCanOpenChest()
    {
        return Bag.Exists(i => HasCanOpenChest(i));
    }

    public bool HasCanOpenChest(PropsItemData item)
    {
        return item != null && item.propsConfig != null && item.itemView != null && item.itemView.num > 0
            && (item.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_CHESTS || item.propsConfig.ItemTypeID == (int)PropsType.PROPS_TYPE_CHESTS_RANDOM);
    }

    private void Fire(PropsItemData item)
    {
        if (itemChanged != null)
        {
            itemChanged(item);
        }
        LuaOnItemChange.Invoke(item);
    }
}
