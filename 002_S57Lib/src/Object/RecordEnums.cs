using System.Xml.Serialization;

namespace S57Lib.Object
{
    /// <summary>
    /// Record name (S-57 Ed 3.1, Part 3, 2.2.1). The numbers are the binary codes of the RCNM subfield.
    /// </summary>
    public enum RCNM
    {
        DS = 10,
        DP = 20,
        DH = 30,
        DA = 40,
        CD = 50,
        CR = 60,
        ID = 70,
        IO = 80,
        IS = 90,
        FE = 100,
        VI = 110,
        VC = 120,
        VE = 130,
        VF = 140
    }

    /// <summary>
    /// Record update instruction.
    /// </summary>
    public enum RUIN
    {
        I = 1,
        D = 2,
        M = 3
    }

    /// <summary>
    /// Orientation: forward, reverse, null.
    /// </summary>
    public enum ORNT
    {
        F = 1,
        R = 2,
        N = 255
    }

    /// <summary>
    /// Usage indicator: exterior, interior, exterior boundary truncated by the data limit, null.
    /// </summary>
    public enum USAG
    {
        E = 1,
        I = 2,
        C = 3,
        N = 255
    }

    /// <summary>
    /// Masking indicator: mask, show, null.
    /// </summary>
    public enum MASK
    {
        M = 1,
        S = 2,
        N = 255
    }

    /// <summary>
    /// Topology indicator: beginning node, end node, left face, right face, containing face, null.
    /// </summary>
    public enum TOPI
    {
        B = 1,
        E = 2,
        S = 3,
        D = 4,
        F = 5,
        N = 255
    }

    /// <summary>
    /// Vector record pointer update instruction.
    /// </summary>
    public enum VPUI
    {
        I = 1,
        D = 2,
        M = 3
    }

    /// <summary>
    /// Coordinate update instruction.
    /// </summary>
    public enum CCUI
    {
        I = 1,
        D = 2,
        M = 3
    }

    /// <summary>
    /// Coordinate units.
    /// </summary>
    public enum COUN
    {
        [XmlEnum("Latitude/Longitude")]
        LL = 1,
        [XmlEnum("Easting/Northing")]
        EN = 2,
        [XmlEnum("Units on the chart/map")]
        UC = 3
    }

    /// <summary>
    /// Coordinate units for the registration point (DSRC).
    /// </summary>
    public enum CURP
    {
        LL = 1,
        EN = 2,
        UC = 3
    }

    /// <summary>
    /// Product profile; BASE is EN (ENC new), UPDATE is ER (ENC revision).
    /// </summary>
    public enum PROF
    {
        [XmlEnum("ENC New")]
        BASE = 1,
        [XmlEnum("ENC Revision")]
        UPDATE = 2,
        [XmlEnum("IHO Data Dictionary")]
        DD = 3
    }

    /// <summary>
    /// Exchange purpose.
    /// </summary>
    public enum EXPP
    {
        [XmlEnum("New")]
        N = 1,
        [XmlEnum("Revision")]
        R = 2
    }

    /// <summary>
    /// Product specification.
    /// </summary>
    public enum PRSP
    {
        [XmlEnum("Electronic Navigational Chart")]
        ENC = 1,
        [XmlEnum("IHO Object Catalogue Data Dictionary")]
        ODD = 2
    }

    /// <summary>
    /// Data structure (topology level).
    /// </summary>
    public enum DSTR
    {
        [XmlEnum("Cartographic spaghetti")]
        CS = 1,
        [XmlEnum("Chain-node")]
        CN = 2,
        [XmlEnum("Planar graph")]
        PG = 3,
        [XmlEnum("Full topology")]
        FT = 4,
        [XmlEnum("Topology is not relevant")]
        NO = 255
    }
}
