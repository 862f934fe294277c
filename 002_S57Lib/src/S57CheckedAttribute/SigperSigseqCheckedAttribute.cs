/*
 * Checks that the durations listed in an object's SIGSEQ add up to its SIGPER. Both values are
 * read by reflection, so any object type with properties of those names can be checked. The check
 * returns null when either property is missing, or when SIGSEQ is null or fails SigSeq.Check2.
 */
using System.Globalization;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class SigperSigseqCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            double sum = 0;
            decimal decimalSum = 0;
            // Setting the thread's current culture to en-US makes Double.Parse read '.' as the
            // decimal separator. It also affects later formatting on the same thread.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
            var sigseq = s57Object.GetType().GetProperty("SIGSEQ");
            if (sigseq == null) return null;
            var vsigseq = (string)sigseq.GetValue(s57Object);
            if(vsigseq != null)
                if (SigSeq.Check2(vsigseq))
                {
                    foreach (var item1 in vsigseq.Split("+"))
                    {
                        // Parentheses are removed before parsing, so a SIGSEQ of 1.0+(2.0) sums to
                        // 3.0.
                        var item2 = item1.Replace("(", "").Replace(")", "");
                        var duration = Double.Parse(item2);
                        sum += duration;
                        decimalSum += (decimal)duration;
                    }

                    var sigper = s57Object.GetType().GetProperty("SIGPER");
                    if (sigper == null) return null;

                    var vsigper = 0d;
                    // A null SIGPER counts as 0, so any nonzero sum is then reported.
                    if (sigper.GetValue(s57Object) != null)
                    {
                        vsigper = (double)sigper.GetValue(s57Object);
                    }
                    var vsigperstring = vsigper.ToString();
                    // If the default format prints SIGPER with an exponent, it is reformatted with
                    // at most five decimals for the error message.
                    if (vsigperstring.Contains("E"))
                    {
                        vsigperstring = vsigper.ToString("0.#####e+00", CultureInfo.InvariantCulture);
                    }

                    // The comparison uses decimal values, so binary rounding in the sum does not
                    // make it differ from SIGPER.
                    if ((decimal)vsigper != decimalSum)
                    {
                        return new SigperSigseq()
                        {
                            S57Object = s57Object,
                            Sigper = vsigperstring,
                            SigSum = sum
                        };
                    }
                }
            return null;
        }
    }
}
