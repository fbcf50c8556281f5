/*
 * Interface for types that fill themselves from an UnmanagedException instance.
 */
namespace Ice
{
public interface ICppException
{
    void copyFromCppException(UnmanagedException origin);
}

}
