namespace ProjectGardeVan
{
    /// <summary>
    /// Entry to the game's data: its manager holds the config tables.
    /// </summary>
    public class DataHandler
    {
        private static DataHandler sInstance;

        public DataManager manager = new DataManager();

        public static DataHandler Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new DataHandler();
                }
                return sInstance;
            }
        }
    }
}
