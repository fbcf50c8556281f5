namespace Ice
{
//
// The interface that allows us to write data using the slice2cs
// generated classes.
//
public interface IWriteable
{
    //
    // Called by slice2cs compiler to implement class serialization.
    //
    void __write(OutputStream os__);
}

}
