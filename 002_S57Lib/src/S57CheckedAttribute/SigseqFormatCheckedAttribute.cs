/*
 * Returns a SigseqFormat error carrying the raw SIGSEQ text when an object has a SIGSEQ property
 * whose non-null value fails SigSeq.Check2. Objects without that property, or with a null value,
 * give null.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class SigseqFormatCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);

            // The property is found by reflection, and its value is cast to string, so SIGSEQ must
            // be a string property.
            var sigseq = s57Object.GetType().GetProperty("SIGSEQ");
            if (sigseq == null) return null;
            var vsigseq = (string)sigseq.GetValue(s57Object);
            if (vsigseq != null)
                if (!S57Lib.Geomery.SigSeq.Check2(vsigseq))
                {
                    // Error: The format of SIGSEQ is wrong!
                    return new SigseqFormat() {
                        S57Object = s57Object, 
                        Value = vsigseq
                    };
                }
            return null;
        }
    }
}
