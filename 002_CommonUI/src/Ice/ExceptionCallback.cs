/*
 * Delegate type for a handler that receives an Exception object.
 */
namespace Ice
{

using System;

public delegate void ExceptionCallback(Exception exp);

}
