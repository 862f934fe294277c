/*
 * Supplies the fixed texts, references and classification for check 1507, which is raised where
 * one M_VDAT meta object overlaps or is covered by another. Every member is a constant
 * expression-bodied override of Error.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_VDAT
{
    public class VerticalDatumOfDataOverlap : Error
    {
        public override string No => "1507";

        public override string Descripton => "For each M_VDAT meta object which OVERLAPS OR is COVERED_BY another M_VDAT meta object. ";

        public override string Message => "M_VDAT objects overlap.";

        public override string XmlMessage => "M_VDAT features overlap.";

        /// <summary>
        /// The newline puts each of the two references on its own line.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1507\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 2.1.2";

        public override string Solution => "Edit M_VDAT objects so that they do not overlap.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;

        /// <summary>
        /// Group is overridden here and placed under Feature_and_Geometry_Entries, while several
        /// sibling checks leave Group to the base.
        /// </summary>
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
