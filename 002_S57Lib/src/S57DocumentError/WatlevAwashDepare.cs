/*
 * Error for check 1783b, the awash case: an area feature with WATLEV 5 that overlaps or lies
 * within a DEPARE whose DRVAL1 is greater than 0. It shares Message, XmlMessage and Solution with
 * the 1783a error and differs only in the WATLEV value and the strict comparison.
 */
namespace S57Lib.S57DocumentError
{
    public class WatlevAwashDepare : Errors.Error
    {
        public override string No => "1783b";

        public override string Descripton => 
            "For each feature object of geometric primitive area where WATLEV is Equal to 5 (awash) AND OVERLAPS OR " +
            "is WITHIN a DEPARE feature object where DRVAL1 is Greater than 0.";

        public override string Message =>
            "Area object with illogical value of WATLEV which is shoaler than the DRVAL1 value of the underlying DEPARE object.";

        public override string XmlMessage => "The value of WATLEV implies that the feature is shallower than the related DEPARE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1783b";

        public override string Solution => "Populate appropriate value of WATLEV.";

        public override Errors.Cat Cat => Errors.Cat.E;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
