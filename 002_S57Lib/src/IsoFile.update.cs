/*
 * Update-file specialisation of IsoFile: it turns IsoFile's field-level hooks into entries in
 * FileErrors or in RepeatedField, and filters which field names count as errors. Vector records
 * (VRID) and feature records (FRID) get parallel overloads.
 */
using S57Lib.S57DocumentError.EmptyRef;


namespace S57Lib
{
    public class Update:IsoFile
    {
        
        /// <summary>
        /// True only when the DSID edition field holds exactly the string "0"; any other text, such
        /// as "00", reads as false.
        /// </summary>
        public bool IsDeletingCell
        {
            get { return  DSID.EDTN == "0";}
        }

        /// <summary>
        /// Field names seen after a delete instruction, each stored once, in order of first
        /// appearance.
        /// </summary>
        public readonly List<string> RepeatedField=new List<string>();

        /// <summary>
        /// Only SGCC and VRPC, compared case-insensitively through ToUpper, are reported; any other
        /// extra field on a vector record is ignored.
        /// </summary>
        protected override void UpdateRecordTooManyFields(Object.Spatial.VRID vRID, string field)
        {
            if (field.ToUpper() == "SGCC" || field.ToUpper() == "VRPC" )
            {
                FileErrors.Add(new UpdateErrors.UpdateRecordTooManyFields() { VRID = vRID,Field = field});
            }
        }
        /// <summary>
        /// Same filter for feature records, with FSPC and FFPC as the reported fields.
        /// </summary>
        protected override void UpdateRecordTooManyFields(Object.Feature.FRID fRID, string field)
        {
            if (field.ToUpper() == "FSPC" || field.ToUpper() == "FFPC" )
            {
                FileErrors.Add(new UpdateErrors.UpdateRecordTooManyFields() { FRID = fRID, Field = field });
            }
        }

        protected override void FieldAfterDeleteInstruction(string field)
        {
            if (!this.RepeatedField.Contains(field))
            {
                 this.RepeatedField.Add(field);
            }
        }

        /// <summary>
        /// Reported for any field without filtering; the message writes RCNM as its integer value,
        /// followed by RCID.
        /// </summary>
        protected override void UnexpectedField(Object.Spatial.VRID vRID, string field)
        {
            FileErrors.Add(new ImportError()
            {
                VRID = vRID,
                SpecialXmlMessage = $"RCNM: {(int)vRID.RCNM}, RCID: {vRID.RCID}. Unexpected field. Field: {field}. Invalid value: {field}."
            });
        }
        protected override void UnexpectedField(Object.Feature.FRID fRID, string field)
        {
            FileErrors.Add(new ImportError()
            {
                FRID = fRID,
                SpecialXmlMessage = $"RCNM: {(int)fRID.RCNM}, RCID: {fRID.RCID}. Unexpected field. Field: {field}. Invalid value: {field}."
            });
        }
    }
}
