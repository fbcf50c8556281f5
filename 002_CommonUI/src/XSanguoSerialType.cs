/// <summary>
/// The tables kept in the config dictionary, by name.
/// </summary>
public enum XSanguoSerialType
{
    sFormationBreakConfig
}
