
/*
 * Specialises the related-object-missing report for feature relationships. It keeps its base class
 * but replaces the title, PDF number, texts and solution. The XML message reports the record
 * identity, the field type and the reference that could not be resolved.
 */
namespace S57Lib.S57ObjectError
{
    class RelationConsistency : S57DocumentError.RelatedObjDoesntExist.RelatedObjDoesntExist
    {
        public RelationConsistency()
        {
            SpecialTitle = "RelatedObjDoesntExist";
        }

        public override string PdfNo => "98";

        public override string Descripton => "For each feature object which has a relationship AND references an object which does not exist.";

        public override string Message => "Object references an object that does not exist.";

        /// <summary>
        /// FRID is not declared in this class. FieldType and RelatedReference print as empty
        /// strings when null.
        /// </summary>
        public override string XmlMessage => string.Format("RCNM: {0}, RCID: {1}. Field {2}: related object ({3}) does not exist.", (int)FRID.RCNM, FRID.RCID, FieldType, RelatedReference);

        public override string Solution => "Remove reference to non-existent object";

        public string FieldType { get; set; }
        public string RelatedReference { get; set; }
    }
}
