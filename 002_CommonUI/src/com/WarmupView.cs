namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The warm-up fight before a stage: the stage, whether it was won and the exp it gave.
    /// </summary>
    public class WarmupView
    {
        public int stageId;
        public bool win;
        public int exp;
    }
}
