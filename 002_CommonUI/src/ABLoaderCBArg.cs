/// <summary>
/// The argument handed to an ABLoaderCallBack. No caller reads a member of it yet.
/// </summary>
public class ABLoaderCBArg
{
}
