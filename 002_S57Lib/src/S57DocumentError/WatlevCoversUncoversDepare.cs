/*
 * Error for check 1783a, the covers-and-uncovers case: an area feature with WATLEV 4 inside or
 * overlapping a DEPARE whose DRVAL1 is 0 or more. For example, a DEPARE with DRVAL1 = 0 falls
 * under this check but not under 1783b, which needs DRVAL1 greater than 0.
 */
namespace S57Lib.S57DocumentError
{
    public class WatlevCoversUncoversDepare : Errors.Error
    {
        public override string No => "1783a";

        public override string Descripton => 
            "For each feature object of geometric primitive area where WATLEV is Equal to 4 (covers and uncovers) AND " +
            "OVERLAPS OR is WITHIN a DEPARE feature object where DRVAL1 is Greater than or equal to 0.";

        public override string Message =>
            "Area object with illogical value of WATLEV which is shoaler than the DRVAL1 value of the underlying DEPARE object.";

        public override string XmlMessage => "The value of WATLEV implies that the feature is shallower than the related DEPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1783a";

        public override string Solution => "Populate appropriate value of WATLEV.";

        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
