/*
 * Compares an M_QUAL's SOUACC with the error band that DepthAccuracy gives for its CATZOC at depth
 * DRVAL1. It reports SouaccDegradesCatzoc when SOUACC exceeds that band.
 */
using S57Lib.Geomery;
using S57Lib.S57ObjectError.M_QUAL;

namespace S57Lib.S57CheckedAttribute.M_QUAL;

public class SouaccDegradesCatzocCheckedAttribute : S57ObjectCheckedAttribute
{
    internal override Errors.Error Check(S57Objects.S57Object s57Object)
    {
        var m_qual = (S57Objects.M_QUAL)s57Object;

        // Both SOUACC and CATZOC must have values to be compared.
        if (m_qual.SOUACC == null || m_qual.CATZOC == null)
            return null;

        double cautionaryTotalZocErrorBandValue;

        // A missing DRVAL1 is treated as depth 0.
        var drval1 = m_qual.DRVAL1 ?? 0.0;

        // When AccuracyOfDepth returns false, no band is available and the feature passes.
        if (DepthAccuracy.AccuracyOfDepth(drval1, (int)m_qual.CATZOC, out cautionaryTotalZocErrorBandValue))
        {
            var soundingAccuracyValue = m_qual.SOUACC;

            // Only a strictly greater SOUACC is reported; equal to the band passes.
            if (soundingAccuracyValue > cautionaryTotalZocErrorBandValue)
                return new SouaccDegradesCatzoc
                {
                    S57Object = s57Object
                };
        }

        return null; // success
    }
}
