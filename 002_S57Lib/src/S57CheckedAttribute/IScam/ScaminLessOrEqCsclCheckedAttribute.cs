/*
 * Reports an object whose SCAMIN is less than or equal to the compilation scale that applies at
 * its location. The first valid M_CSCL that covers the object and whose CSCALE differs from the
 * DSPM's CSCL decides alone. If there is none, the DSPM's CSCL is used. A missing DSPM, invalid
 * geometry or unknown SCAMIN skips the check.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.IScam;

namespace S57Lib.S57CheckedAttribute.IScam
{
    using S57Lib.S57Objects;
    public class ScaminLessOrEqCsclCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.FRID.S57Tree.DSPM is null)
                return null;

            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;

            if (!s57Object.Attributes.HasKnown(Attr.SCAMIN))
                return null;
            // A SCAMIN that does not parse as uint becomes 0, which passes either comparison below
            // for any non-negative scale.
            if (!uint.TryParse(s57Object.Attributes[Attr.SCAMIN], out uint scaleMinValue))
                scaleMinValue = default;

            foreach (M_CSCL mCscl in s57Object.FRID.S57Tree.S57Objects.OfType<M_CSCL>()
                .Where(m => m.FRID.Geometry?.IsValid ?? false)
                .Where(m => m.CSCALE != s57Object.FRID.S57Tree.DSPM.CSCL)
                .ToList())
            {
                if (mCscl.FRID.Geometry.Covers(s57Object.FRID.Geometry))
                {
                    // For example, SCAMIN 20000 under a covering M_CSCL of 50000 is reported,
                    // while SCAMIN 60000 returns null without reaching the DSPM test.
                    if (scaleMinValue <= mCscl.CSCALE)
                        return new ScaminLessOrEqCscl
                        {
                            S57Object = s57Object, RelatedObjects = new() { mCscl }
                        };

                    return null;
                }
            }

            if (scaleMinValue <= s57Object.FRID.S57Tree.DSPM.CSCL)
                return new ScaminLessOrEqCscl
                {
                    S57Object = s57Object,
                };

            return null;
        }
    }
}
