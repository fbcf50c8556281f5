/// <summary>
/// A row of the formation buff level-up table for one quality. LvExp and LvMoney list, by level
/// from 0, the experience to reach that level and the money at that level, '|'-separated.
/// </summary>
public class FormationBuffLevelUpConfig
{
    public int qColorId { get; set; }
    public string LvExp { get; set; }
    public string LvMoney { get; set; }

    public int[] LvExpParsed
    {
        get { return Parse(LvExp); }
    }

    public int[] LvMoneyParsed
    {
        get { return Parse(LvMoney); }
    }

    private static int[] Parse(string text)
    {
        string[] parts = text.Split('|');
        int[] values = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            values[i] = int.Parse(parts[i]);
        }
        return values;
    }
}
