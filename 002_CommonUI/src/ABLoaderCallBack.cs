/// <summary>
/// Delegate type taking one ABLoaderCBArg argument and returning nothing.
/// </summary>
public delegate void ABLoaderCallBack(ABLoaderCBArg lcba);
