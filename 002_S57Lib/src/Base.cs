/*
 * Handles the ENC-specific hooks of the ISO 8211 dataset reader. It stores the parsed DSPM record
 * and turns size, record-identifier, repeating-field and prohibited-field findings into entries in
 * FileErrors. It also checks cross references between records. The reader base class calls these
 * overrides while parsing. The three Cheak* methods look up targets in Objects, so they give
 * meaningful results only after the referenced vector and feature records have been loaded. A
 * vector record carrying an EmptyRef.ImportError, which the SG2D and SG3D corruption handlers add,
 * is treated by the reference checks as unusable.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.Types;

namespace S57Lib
{
    /// <summary>
    /// Представляет файл обмена, полученный от гидрографического ведомства, в котором содержатся данные с исходными файлами отчета ENC.
    /// </summary>
    public class Base : IsoFile
    {
        /// <summary>
        /// Определения этой спецификации продукта, геодезическая структура и определенные выделенные особенности проекции. Определено CSDE 10 раз.
        /// </summary>S-321 page 66
        public DSPM DSPM { get; private set; }
        #region Overrided abstract methods
        /// <summary>
        /// Stores the DSPM record handed over by the reader so it is exposed through the public
        /// property, whose setter is private.
        /// </summary>
        protected override void SetDSPM(DSPM dSPM) => DSPM = dSPM;

        /// <summary>
        /// Этот тест гарантирует, что размер каждого dataset не превышает 5000000 байт.
        /// </summary> Table 5b rule ENC348
        protected override void CheckDatasetSize(long length)
        {
            // The limit is inclusive: a length of exactly 5000000 bytes passes, while 5000001 adds
            // one DatasetSize error. Nothing else happens, so reading continues.
            if (length > 5000000)
            {
                FileErrors.Add(new S57DocumentError.DatasetSize());
            }
        }
            protected override bool InvalidRecordIdentifierField(Dr dr, int x)// rule = ENC033
            {
            // Only the first field other than the leader field "0001" is inspected. The loop skips
            // "0001", tests the next field and then breaks, so later fields of the record are
            // never checked here.
            foreach (KeyValuePair<string, byte[]> pair in dr.fields)
            {
                if (pair.Key == "0001")
                {
                    continue;
                }

                // A record whose identifying field is not DSID, DSPM, VRID or FRID produces two
                // errors and a false result: a descriptive error with the one-based record number
                // and an import error grouped under Dataset_Entries. A record holding only "0001"
                // returns true.
                if ((pair.Key != "DSID") && (pair.Key != "DSPM") && (pair.Key != "VRID") && (pair.Key != "FRID"))
                {
                    FileErrors.Add(
                        new S57DocumentError.InvalidRecordIdentifierField() { SpecialTitle = "InvalidRecordIdentifierField", SpecialXmlMessage = $"Record number: {x + 1}. ISO 8221 field {pair.Key} is not a valid record identifier field for the ENC Product Specification" });
                    FileErrors.Add(new S57DocumentError.EmptyRef.ImportError() { SpecialXmlMessage = "RCNM: 0, RCID: 0. Unknown record. Invalid value: " + pair.Key + ".", SpecialGroup = Group.Dataset_Entries });
                    return false;
                }

                break;
            }
            return true;
        }
        /// <summary>
        /// Both handlers move the errors collected while decoding the field straight into
        /// FileErrors without changing them.
        /// </summary>
        protected override void DSIDErrors(List<Error> errors) => FileErrors.AddRange(errors);
        protected override void DSPMErrors(List<Error> errors) => FileErrors.AddRange(errors);


        /// <summary>
        /// x is a zero-based record index, so record 0 is reported as Record = 1, the same
        /// one-based numbering used elsewhere in this class.
        /// </summary>
        protected override void RepeatingFieldForDSPM(int x) =>
            FileErrors.Add(new S57DocumentError.RepeatingField() { Record = x + 1, Field = "DSPM", SubField = "DSPM" });
        protected override void CorruptSG2D(VRID vRID, List<Error> errors)
        {
            // The import error marks the vertex record itself as corrupt; the later reference
            // checks look for exactly this error type on a target.
            vRID.Errors.Add(new S57DocumentError.EmptyRef.ImportError() { VRID = vRID, SpecialXmlMessage = $"RCNM: {(int)vRID.RCNM}, RCID: {vRID.RCID}. Corrupt field. Field: SG2D." });
            //Isolated node that doesn't connect to any edge shouldn't reference any coordinates
            if (vRID.RCNM == RCNM.VI || vRID.RCNM == RCNM.VC)
            {
                if (vRID.SG2DS?.Count > 0)
                {
                    vRID.Errors.Add(new S57DocumentError.EmptyRef.ImportError() { VRID = vRID, SpecialXmlMessage = $"RCNM: {(int)vRID.RCNM}, RCID: {vRID.RCID}. Record is missing coordinates." });
                }
            }
            // Subfield errors from the field decoder carry no record identity, so each
            // MissingSubfield is stamped with this record's RCNM and RCID before every error is
            // moved into FileErrors.
            foreach (Error error in errors)
            {
                if (error is S57DocumentError.MissingSubfield ms)
                {
                    ms.RCNM = vRID.RCNM;
                    ms.RCID = vRID.RCID;
                }
                FileErrors.Add(error);
            }
        }
        /// <summary>
        /// Same handling as CorruptSG2D, applied to the three-dimensional coordinate field SG3D and
        /// its list SG3DS.
        /// </summary>
        protected override void CorruptSG3D(VRID vRID, List<Error> errors)
        {
            vRID.Errors.Add(new S57DocumentError.EmptyRef.ImportError() { VRID = vRID, SpecialXmlMessage = $"RCNM: {(int)vRID.RCNM}, RCID: {vRID.RCID}. Corrupt field. Field: SG3D." });
            //Isolated node that doesn't connect to any edge shouldn't reference any coordinates
            if (vRID.RCNM == RCNM.VI || vRID.RCNM == RCNM.VC)
            {
                if (vRID.SG3DS?.Count > 0)
                {
                    vRID.Errors.Add(new S57DocumentError.EmptyRef.ImportError() { VRID = vRID, SpecialXmlMessage = $"RCNM: {(int)vRID.RCNM}, RCID: {vRID.RCID}. Record is missing coordinates." });
                }
            }
            foreach (Error error in errors)
            {
                if (error is S57DocumentError.MissingSubfield ms)
                {
                    ms.RCNM = vRID.RCNM;
                    ms.RCID = vRID.RCID;
                }
                FileErrors.Add(error);
            }
        }
        protected override void ProhibitedFieldARCC(int x) =>
            FileErrors.Add(new S57DocumentError.ProhibitedField() { RecordNum = x + 1 });

        protected override void CheakRelatedVRPTS(VRID vRID)
        {
            // Only edge records (RCNM VE) are checked, and Distinct means an edge that points to
            // the same node twice yields at most one error for that node.
            if (vRID.VRPTS is null) return;
            if (vRID.RCNM != RCNM.VE) return;
            foreach (var name in vRID.VRPTS.Select(v => v.NAME).Distinct().ToList())
            {
                // A found target without an import error is accepted. A missing target, or one
                // with an import error, yields a RelatedObjDoesntExistVRPT carrying the referenced
                // RCID.
                var v = Objects.OfType<VRID>().FirstOrDefault(v => v.NAME.Equals(name));
                if (v != null)
                {
                    if (v.Errors.FirstOrDefault(e => e is S57DocumentError.EmptyRef.ImportError) == null) continue;
                }
                FileErrors.Add(new S57DocumentError.RelatedObjDoesntExist.RelatedObjDoesntExistVRPT()
                {
                    VRID = vRID,
                    Num = name.RCID
                });
    }
        }
        protected override void CheakRelatedFSPTS(FRID fRID)
        {
            if (fRID.FSPTS is null) return;
            foreach (var fsptu in fRID.FSPTS)
            {
                // A found target is accepted if it has no import error, or if the pointer's name
                // is not an isolated or connected node. So only a missing target, or such a node
                // marked by an import error, is reported. Repeated pointers are not deduplicated
                // here.
                var f = Objects.OfType<VRID>().FirstOrDefault(v => v.NAME.Equals(fsptu.NAME));
                if (f != null)
                {
                    if (f.Errors.FirstOrDefault(e => e is S57DocumentError.EmptyRef.ImportError) == null ||
                        fsptu.NAME.RCNM != RCNM.VI && fsptu.NAME.RCNM != RCNM.VC)
                        continue;
                }
                FileErrors.Add(new S57DocumentError.RelatedObjDoesntExist.RelatedObjDoesntExistFSPT()
                {
                    FRID = fRID,
                    NAME = fsptu.NAME
                });
            }
        }
        protected override void CheakRelatedFFPTS(FRID fRID)
        {
            // Collection features are skipped, and pointers whose relationship indicator is S are
            // never resolved.
            if (fRID.FFPTS is null) return;
            if (fRID.IsCollection) return;
            foreach (var ffptu in fRID.FFPTS)
            {
                if (ffptu.RIND != RIND.S)
                {
                    // Targets are matched by comparing each feature's FOID with the pointer's
                    // LNAM; features without a FOID are ignored.
                    var fr = Objects.OfType<FRID>().FirstOrDefault(f => f.FOID is not null && f.FOID.Equals(ffptu.LNAM));
                    {
                        if (fr == null) 
                        {
                            FileErrors.Add(new S57DocumentError.RelatedObjDoesntExist.RelatedObjDoesntExistFFPT()
                            {
                                FRID = fRID,
                                LNAM = ffptu.LNAM
                            });
                            // Stops at the first unresolved pointer, so a feature reports at most
                            // one missing related feature even if several are absent.
                            return;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
