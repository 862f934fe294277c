/// <summary>
/// 54a Object not covered by a suitable supporting feature.
/// </summary>
using S57Lib.Errors;
using S57Lib.S57Objects;

namespace S57Lib.S57ObjectError
{
    /// <summary>FORSTC, LNDMRK or SILTNK not covered by a suitable supporting feature.</summary>
    public class LandStructureNoSupport : Error
    {
        /// <summary>
        /// The 'a' suffix marks this as one sub-check of check 54.
        /// </summary>
        public override string No => @"54a";

        /// <summary>
        /// COVERED_BY is a spatial relation, so this is a topology test, not an attribute test.
        /// </summary>
        public override string Descripton => @"For each FORSTC, LNDMRK or SILTNK feature which is not COVERED_BY a BRIDGE, COALNE, DAMCON, FLODOC, HULKES, LNDARE, OFSPLF, PILPNT, PONTON, PYLONS, SLCONS or UWTROC feature object.";

        public override string Message => @"FORSTC, LNDMRK or SILTNK not covered by a suitable supporting object.";

        /// <summary>
        /// Names the actual class found: FORSTC, LNDMRK or SILTNK.
        /// </summary>
        public override string XmlMessage => $@"{S57Object.ClassName()} is not covered by a suitable supporting feature.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 54a";

        public override string Solution => @"Amend object to ensure it is situated on a suitable object.";

        /// <summary>
        /// Critical, because a land structure with no support is placed wrongly.
        /// </summary>
        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;

    } // LandStructureNoSupport
} // S57Lib.S57ObjectError
