/*
 * Delegate type for a handler that receives a reply as a BasicStream.
 */
namespace Ice
{
public delegate void ResponseCallback(BasicStream stream);

}
