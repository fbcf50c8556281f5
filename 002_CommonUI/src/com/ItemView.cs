/*
 * Protocol item record that reads and writes itself on an Ice stream, alongside the item type and
 * quality color enums. __read and __write must keep the same field order and encoding: id, type,
 * template id, count, then the extra property string.
 */
#pragma warning disable 1591

namespace com
{
namespace GardeVan
{

namespace Protocol
{

/// <summary>
/// An item as the server sends it: its kind, template and count.
/// </summary>
public class ItemView : Ice.IReadable, Ice.IWriteable
{
    public string id;
    public ItemType iType;
    public string templateId;
    public int num;
    public string extendsProperty;

    public void __read(Ice.BasicStream is__)
    {
        id = is__.readString();
        // The bound 2 here and in writeEnum matches ItemType's highest value, EquipItemType = 2;
        // both must change together if members are added.
        iType = (ItemType)is__.readEnum(2);
        templateId = is__.readString();
        num = is__.readInt();
        extendsProperty = is__.readString();
    }

    public void __write(Ice.OutputStream os__)
    {
        os__.writeString(id);
        os__.writeEnum((int)iType, 2);
        os__.writeString(templateId);
        os__.writeInt(num);
        os__.writeString(extendsProperty);
    }
}

public enum ItemType
{
    DefaultItemType,
    FormationBuffItemType,
    EquipItemType
}

public enum QualityColor
{
    Silver,
    Green,
    Blue,
    Violet,
    Orange
}

}

}

}
#pragma warning restore 1591
