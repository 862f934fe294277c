using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    Collider: USAG
    прффикс: 88b
    a) S-58
    CHECK_ID: **FSPT_Attribute-26a**
    Parameters: *USAG:{status:s57_att, attl:USAG, items:[1,2]**usage*}, RCNM: {rcnm}, RCID: {rcid}
    Severity: *CATCOX I* - Critical.
    Description: *For each feature object of geometric primitive area where USAG is Not equal to 1 (exterior) AND is Not equal to 2 (interior) AND is Not equal to 3 (exterior boundary truncated by the data limit). **Invalid FSPT/USAG attribute**.*
    XML message: *Invalid {RCNM}.FSPT/USAG attribute: {USAG}. Valid are 1 (exterior), 2 (interior) or 3 (exterior boundary truncated by the data limit).*
    Solution: *Check and fill data into subfield FSPT/USAG of the file “{rcnm}.DAT”, set to 1(exterior), 2(interior) or 3 (exterior boundary, truncated by the data limit).*
    Rule number:*S-58, Ed. 6.1.0, checks 18c, 26a and 88b*
    S-57, Ed. 3.1, Part 3 *§4.7.3, 7.2.2.1 and 7.3*

    b) S-65
    Ошибка MASK:FSPT.XML отсутствует в S-65, но указана в Approved FSPT Collider attribut values list, регламентику на объект вставил так что должна вести себя как и запись в фидбэке MASK,ORNT,USAG_Error.xml (единственное ошибка должна по номерам препятствий идти MASK=88c, ORNT=88a, USAG=88b).
    Errata188.html.
    E-GM83: Table 5.52, Section 6.6.4. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.
    E-GM84: Table 5.159, Section 6.7.4. Table A-36, Appendix A, Part 6 of S-57 Edition 3.1, with Corrigenda.

    */
    public class InvalidUSAGFeatureArea : Errors.Error
    {
        /// <summary>
        /// Area usage check. Unlike lines and points, 3 is accepted here for an exterior boundary
        /// cut by the data limit.
        /// </summary>
        public override string No => "88b";

        public override string Descripton => "For each feature object of geometric primitive area where USAG is Not equal to 1 (exterior) AND is Not equal to 2 (interior) AND is Not equal to 3 (exterior boundary truncated by the data limit).";

        public override string Message => "Invalid value of USAG.";

        /// <summary>
        /// Lists 1, 2 and 3 as valid. 255 is not allowed for areas, although point and line
        /// features expect it.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/USAG. Expected 1 (exterior), 2 (interior) or 3 (exterior boundary truncated by the data limit).", (int)FRID.RCNM, FRID.RCID, this.Value);

        /// <summary>
        /// Also cites check 18c, because a wrong USAG also breaks the exterior and interior
        /// boundary rules.
        /// </summary>
        public override string XmlReference => "S-58, Ed. 6.1.0, checks 18c, 26a and 88b\nS-57, Ed. 3.1, Part 3 § 4.7.3, 7.2.2.1 and 7.3";

        public override string Solution => "Set USAG to 1(exterior), 2(interior) or 3 (exterior boundary, truncated by the data limit).";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.DataModel;

        /// <summary>
        /// Holds the raw USAG value for the message. It is assigned by the caller, not taken from
        /// an FSPT.
        /// </summary>
        public int Value { get; set; }
    }
}
