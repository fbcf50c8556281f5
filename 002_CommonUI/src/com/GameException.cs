namespace com.GardeVan.Protocol
{
    /// <summary>
    /// The user exception the game server throws when it refuses a request: a code and a reason.
    /// </summary>
    public class GameException : Ice.Exception, Ice.IReadable
    {
        public int code;
        public string reason = "";

        public override string Message
        {
            get { return "code " + code + ": " + reason; }
        }

        public override string ice_name()
        {
            return "com::GardeVan::Protocol::GameException";
        }

        public void __read(Ice.BasicStream is__)
        {
            code = is__.readInt();
            reason = is__.readString();
        }
    }
}
