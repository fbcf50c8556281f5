using System.Collections.Generic;

/// <summary>
/// The player's formations and formation buff items.
/// </summary>
public class FormationData
{
    public List<Formation> FormationList = new List<Formation>();
    public List<FormationBuffItem> FormationBuffList = new List<FormationBuffItem>();
    public int CurrFormationIndex;

    /// <summary>
    /// The formation in use, or null when there is none.
    /// </summary>
    public Formation GetDefaultFormation()
    {
        foreach (Formation f in FormationList)
        {
            if (f.index == CurrFormationIndex)
            {
                return f;
            }
        }
        return null;
    }

    /// <summary>
    /// The buff item of this id, or null.
    /// </summary>
    public FormationBuffItem GetFormationBuff(string id)
    {
        foreach (FormationBuffItem item in FormationBuffList)
        {
            if (item.info != null && item.info.id == id)
            {
                return item;
            }
        }
        return null;
    }

    public void Dispose()
    {
        FormationList.Clear();
        FormationBuffList.Clear();
    }
}
