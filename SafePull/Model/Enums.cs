namespace SafePull.Model
{
    /// <summary>
    /// Step types as stored in a step's record data.
    /// </summary>
    public enum STEP_TYPE
    {
        PULL = 1,
        BEND = 2
    }

    /// <summary>
    /// Cable lays of a bundle; the values are BendStep's sidewall keys.
    /// </summary>
    public enum LAYS
    {
        SINGLE = 1,
        DOUBLE = 2,
        TRIPLEX = 3,
        CRADLE = 4,
        DIAMOND = 5
    }

    /// <summary>
    /// The kind of record a manager keeps.
    /// </summary>
    public enum RecordType
    {
        Cable,
        Conduit,
        Material,
        VoltageClass,
        WireSize
    }
}
