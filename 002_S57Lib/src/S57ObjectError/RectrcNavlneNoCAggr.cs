
/*
 * Describes the report for a RECTRC or NAVLNE feature that no C_AGGR collection includes. The
 * description exempts a RECTRC whose CATTRK equals 2. Every member returns fixed text, with Cat.W
 * and Category.Relationship.
 */
namespace S57Lib.S57ObjectError
{
    public class RectrcNavlneNoCAggr : Errors.Error
    {
        public override string No => "1682";

        public override string Descripton => "For each RECTRC or NAVLNE feature object which is not part of a C_AGGR collection object AND is not a RECTRC feature object with CATTRK is Equal to 2 (not based on a system of fixed marks).";

        public override string Message => "RECTRC or NAVLNE object is not part of a C_AGGR collection object.";

        public override string XmlMessage => "RECTRC or NAVLNE is not associated using a C_AGGR.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1682\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.1.2";

        public override string Solution => "Add RECTRC or NAVLNE object to C_AGGR collection object.";

        public override Errors.Cat Cat => Errors.Cat.W;

        public override Errors.Category Category => Errors.Category.Relationship;
    }
}
