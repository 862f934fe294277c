using System.Collections.Generic;
using System.Linq;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.Scamin
{
    /// <summary>
    /// The SCAMIN values of the UOC SCAMIN policy (S-57 Use of the Object Catalogue for ENC,
    /// Ed. 4.2.0, § 2.2.7.1, Tables 2.2 and 2.3).
    /// </summary>
    internal static class ScaminPolicyValues
    {
        /// <summary>
        /// Per compilation scale, the SCAMIN value of each ScaminScale() column 1 to 4. The tables
        /// are not in the code and their values are not known for sure, so no row is listed yet;
        /// a compilation scale without a row is not checked.
        /// </summary>
        internal static readonly Dictionary<uint, uint[]> ByCompilationScale = new Dictionary<uint, uint[]>();

        /// <summary>
        /// The compilation scale of the M_CSCL covering the feature, else the dataset's; null
        /// without DSPM.
        /// </summary>
        internal static uint? CompilationScale(S57Object s57Object)
        {
            var tree = s57Object.FRID.S57Tree;
            if (tree.DSPM is null) return null;
            if (s57Object.FRID.Geometry?.IsValid ?? false)
            {
                var mCscl = tree.S57Objects.OfType<S57Objects.M_CSCL>()
                    .FirstOrDefault(m => (m.FRID.Geometry?.IsValid ?? false) && m.FRID.Geometry.Covers(s57Object.FRID.Geometry));
                if (mCscl?.CSCALE != null) return (uint)mCscl.CSCALE;
            }
            return tree.DSPM.CSCL;
        }

        /// <summary>
        /// The known SCAMIN value of the feature, or null.
        /// </summary>
        internal static uint? Scamin(S57Object s57Object)
        {
            if (!s57Object.Attributes.HasKnown(Attr.SCAMIN)) return null;
            return uint.TryParse(s57Object.Attributes[Attr.SCAMIN], out var v) ? v : null;
        }
    }
}
