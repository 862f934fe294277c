/*
 * Area variant: supplies only the description for WATLEV 4 or 5 areas that overlap or lie within a
 * LNDARE, and inherits the rest from WatlevLndare.
 */
namespace S57Lib.S57ObjectError.WatlevLndare
{
    public class WatlevLndare1 : WatlevLndare
    {
        public override string Descripton { get { return "For each feature object of geometric primitive area where WATLEV is Equal to 4 (covers and uncovers) OR 5 (awash) AND OVERLAPS OR is WITHIN a LNDARE feature object of geometric primitive area."; } }
    }
}
