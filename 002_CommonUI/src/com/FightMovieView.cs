namespace com.GardeVan.Protocol
{
    /// <summary>
    /// A fought battle as the server sends it back: won or not, the stars, how it was won, the
    /// recorded battle and its validation record (zone recorder bytes) and the solo duels.
    /// SceneDuelView has no stream form, so soloMovie is not carried by __read/__write.
    /// </summary>
    public class FightMovieView : Ice.IReadable, Ice.IWriteable
    {
        public int isWin;
        public int starCount;
        public int winType;
        public byte[] fightMovie = new byte[0];
        public byte[] validateMovie = new byte[0];
        public SceneDuelView[] soloMovie = new SceneDuelView[0];

        public void __read(Ice.BasicStream is__)
        {
            isWin = is__.readInt();
            starCount = is__.readInt();
            winType = is__.readInt();
            fightMovie = is__.readByteSeq();
            validateMovie = is__.readByteSeq();
        }

        public void __write(Ice.OutputStream os__)
        {
            os__.writeInt(isWin);
            os__.writeInt(starCount);
            os__.writeInt(winType);
            os__.writeByteSeq(fightMovie ?? new byte[0]);
            os__.writeByteSeq(validateMovie ?? new byte[0]);
        }
    }
}
