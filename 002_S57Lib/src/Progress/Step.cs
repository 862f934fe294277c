namespace S57Lib.Progress
{
    /// <summary>
    /// Processing steps of a cell, in order. Analizator is Analizer under ENCExpert's name.
    /// </summary>
    public enum Step
    {
        ISO8221,
        VRIDS,
        FRIDS,
        Generate,
        Analizer,
        Attribute,

        Analizator = Analizer,
    }
}
