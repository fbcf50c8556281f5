namespace com.GardeVan.Protocol
{
    /// <summary>
    /// One duel of a story battle report: the two units and the result.
    /// </summary>
    public class SceneDuelView
    {
        public DuelUnitView attacker;
        public DuelUnitView defender;
        public DuelResult result;
    }
}
