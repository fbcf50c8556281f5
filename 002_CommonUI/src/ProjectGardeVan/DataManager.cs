namespace ProjectGardeVan
{
    /// <summary>
    /// The data handler's manager; its config tables are the game's config manager.
    /// </summary>
    public class DataManager
    {
        public GameConfigManager gameConfigManager
        {
            get { return GameConfigManager.Instance; }
        }
    }
}
