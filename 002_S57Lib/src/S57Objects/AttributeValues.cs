namespace S57Lib.S57Objects
{
    /// <summary>
    /// WATLEV, water level effect (S-57 Appendix A, attribute 187). The analyzers compare these with
    /// the int properties of the features; the member names are the ones the callers use.
    /// </summary>
    public static class WATLEV
    {
        /// <summary>4: covers and uncovers.</summary>
        public const int AwashRocksAwashAlwaysUncoveredIntertidalFlat = 4;
        /// <summary>5: awash.</summary>
        public const int _5__covers_and_uncovers__drying_or_awash_at_low_water__covung_y_descubrimiento_secan_en_bajamar__couvre_et_découvre_assèche_à_marée_basse_ = 5;
    }

    /// <summary>
    /// CATSPM, category of special purpose mark (S-57 Appendix A, attribute 66).
    /// </summary>
    public static class CATSPM
    {
        public const int MeasuredDistanceMark = 17;
    }

    /// <summary>
    /// CATNAV, category of navigation line (S-57 Appendix A, attribute 41).
    /// </summary>
    public static class CATNAV
    {
        public const int TransitLine = 2;
    }
}
