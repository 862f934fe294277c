using S57Lib.Errors;

namespace S57Lib.Object.FeatureError.Point
{
    /*
    Collider: FSPTCount	
    Prefix: 86

    b) S-57 typees of errors:
        A) Feature object geometry not encoded (geometry type)
        B) Feature object geometry not encoded (geom arecords)
        C) Feature object geometry conflict
    c) S-65,PS: Таблица GM2, строка 89, Table A-12 Appendix A Part 3 of S-57 Edition 3.1 with Corrigenda, Rule 9a
    */
    public class PointFeatRefMultVec : Errors.Error
    {
        /// <summary>
        /// Check 86 covers more than one vector record. PointFSPTSCount covers the general
        /// one-reference rule without a number.
        /// </summary>
        public override string No => "86";
        public override string Descripton => "For each feature object of geometric primitive point which references more than one vector record.";
        public override string Message => "Point feature references more than one vector record.";

        /// <summary>
        /// Reports multiple FSPT fields, which is the record-level form of the same fault.
        /// </summary>
        public override string XmlMessage => "Point feature record contains multiple FSPT fields.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 86\nS-57, Ed. 3.1, Part 3 § 4.7.1";

        public override string Solution => "Remove references to additional vector records.";

        public override Errors.Cat Cat => Errors.Cat.C;

        /// <summary>
        /// DataModel category, with no stored data. The record identity comes from the base class.
        /// </summary>
        public override Errors.Category Category => Errors.Category.DataModel;
    }
}
