
/*
 * Describes the report for a feature with a defined vertical-distance attribute that an M_VDAT
 * meta object only partly covers. Every member returns fixed text or a fixed enum value, and the
 * fix is either to split the feature or to widen the M_VDAT area.
 */
namespace S57Lib.S57ObjectError
{
    public class PartiallyCoveredByVDat : Errors.Error
    {
        public override string No => "1506";

        public override string Descripton => "For each feature object where any of ELEVAT, HEIGHT, VERCCL, VERCLR, VERCOP or VERCSA is Known AND which OVERLAPS OR CROSSES at least one M_VDAT meta object.";

        public override string Message => "Object with vertical distance value not split at boundary of M_VDAT object.";

        public override string XmlMessage => "One of ELEVAT, HEIGHT, VERCCL, VERCLR, VERCOP or VERCSA has a defined value and feature is partially covered by an M_VDAT area.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1506\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.2";

        public override string Solution => "Split object at boundary of M_VDAT object or amend the M_VDAT object to cover the entire feature object.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Places this report under Feature_and_Geometry_Entries. Classes that do not override
        /// Group keep the base class value.
        /// </summary>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
    }
}
