namespace com.GardeVan.Protocol
{
    /// <summary>
    /// What a battle challenge gave: exp by hero (code = hero id), the items dropped, the duel
    /// reports and the id of the fight's record. reports is not carried by __read
    /// (SceneDuelView has no stream form here).
    /// </summary>
    public class BattleChallengeResultView : Ice.IReadable
    {
        public Property[] heroExps = new Property[0];
        public ItemView[] items = new ItemView[0];
        public SceneDuelView[] reports = new SceneDuelView[0];
        public string movieId;

        public void __read(Ice.BasicStream is__)
        {
            heroExps = is__.readSeq<Property>();
            items = is__.readSeq<ItemView>();
            movieId = is__.readString();
        }
    }
}
