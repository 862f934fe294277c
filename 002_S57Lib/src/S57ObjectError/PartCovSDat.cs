
/*
 * Describes the report for a feature carrying depth attributes whose line or area only partly
 * falls within M_SDAT meta objects. Every member returns a fixed value, and the solution asks for
 * the feature to be split at the M_SDAT boundary.
 */
namespace S57Lib.S57ObjectError
{
    public class PartCovSDat : Errors.Error
    {
        public override string No => "1512b";

        public override string Descripton => "For each feature object where any of VALSOU, VALDCO, WATLEV, EXPSOU, DRVAL1 or DRVAL2 is notNull AND which OVERLAPS OR COVERS OR CROSSES at least one M_SDAT meta object.";

        public override string Message => "Object with depth information intersects boundary of M_SDAT objects.";

        public override string XmlMessage => "Line or area feature with a defined value for either VALSOU, VALDCO, WATLEV, EXPSOU, DRVAL1 or DRVAL2 is only partially covered by individual M_SDAT features.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1512b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.3";

        public override string Solution => "Split object at boundary of M_SDAT object.";

        public override Errors.Cat Cat => Errors.Cat.E;

        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Overridden to return an empty string, so this report adds no object text of its own.
        /// </summary>
        public override string ObjectsText => string.Empty;
    }
}
