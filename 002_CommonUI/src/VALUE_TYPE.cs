/// <summary>
/// Lists three value kinds a caller can pick: HP, anger, power.
/// </summary>
public enum VALUE_TYPE
{
    VALUE_HP,
    VALUE_ANGER,
    VALUE_POWER
}
