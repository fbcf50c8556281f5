/// <summary>
/// Internal contract handling an operation name with an Ice BasicStream and returning an int.
/// </summary>
internal interface ServantCallback
{
    int dispatcher(string operation, Ice.BasicStream stream);
}
