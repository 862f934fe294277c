namespace S57Lib.S57Enums
{
    /// <summary>
    /// CATLIT, category of light (S-57 Appendix A, attribute 37): the values the checks name.
    /// </summary>
    public enum CATLIT
    {
        DirectionalLight = 1,
        MoirePatternLight = 16,
    }

    /// <summary>
    /// LITCHR, light characteristic (S-57 Appendix A, attribute 107): the values the checks name.
    /// </summary>
    public enum LITCHR
    {
        FixedLight = 1,
    }
}
