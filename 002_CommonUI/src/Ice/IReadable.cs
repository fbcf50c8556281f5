namespace Ice
{
//
// The interface that allows us to read data using the slice2cs generated
// classes.
//
public interface IReadable
{
    //
    // Called by slice2cs compiler to implement class deserialization.
    //
    void __read(BasicStream is__);
}

}
