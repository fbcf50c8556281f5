namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A ladder (month battle) fight as the server sends it: the winner, the opponent, the fight's
    /// stars and record, and what it did to the ladder level, star and score. soloMovie is not
    /// carried by __read (SceneDuelView has no stream form here).
    /// </summary>
    public class MonthBattleMovieView : Ice.IReadable
    {
        public string movieId;
        public string winRoleId;
        public int winType;
        public string enemyroleName;
        public int enemyroleVip;
        public int fightStar;
        public byte[] fightMovie = new byte[0];
        public int ladderChangerLevel;
        public int ladderChangerStar;
        public int ladderScore;
        public SceneDuelView[] soloMovie = new SceneDuelView[0];

        public void __read(Ice.BasicStream is__)
        {
            movieId = is__.readString();
            winRoleId = is__.readString();
            winType = is__.readInt();
            enemyroleName = is__.readString();
            enemyroleVip = is__.readInt();
            fightStar = is__.readInt();
            fightMovie = is__.readByteSeq();
            ladderChangerLevel = is__.readInt();
            ladderChangerStar = is__.readInt();
            ladderScore = is__.readInt();
        }
    }
}
