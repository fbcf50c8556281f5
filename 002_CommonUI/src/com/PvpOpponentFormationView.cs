namespace com.GardeVan.Protocol
{
    /// <summary>
    /// An opponent's formation with the heroes placed in it.
    /// </summary>
    public class PvpOpponentFormationView
    {
        public FormationView view;
        public HeroView[] heros;
    }
}
