/*
 * Reads an S-57 exchange file from disk. It first reads the descriptive record (Ddr), then reads
 * data records (Dr) until the stream ends. Each field is dispatched by its tag: DSID, DSSI and
 * DSPM build dataset-level objects, while DSRC, VRID and FRID records are collected with their
 * child fields attached. Latched flags remember which record kinds have appeared, so vectors and
 * features out of order are logged as DataOrder errors in FileErrors. Empty protected virtual
 * hooks let a subclass report more problems at fixed points. DSSI's AALL/NALL and DSPM's COMF/SOMF
 * change how later fields are read, so those fields must come before the records that depend on
 * them.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.FeatureError;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.RecordCount;
using S57Lib.Types;

namespace S57Lib
{
    /// <summary>
    /// Parses one file per ReadFile call. It keeps the parsed objects, the errors found and the
    /// parsing state in instance fields, which subclasses extend through the virtual hooks below.
    /// </summary>
    public class IsoFile
    {
        /// <summary>
        /// Latched to true the first time any SG2D field is read, whatever the record kind of its
        /// vector. Only the SG3D ordering check reads it.
        /// </summary>
        private bool d2Start;
        /// <summary>
        /// Latched to true when a VRID with RCNM VC is parsed. It drives the isolated-node ordering
        /// checks.
        /// </summary>
        private bool vcStart;
        /// <summary>
        /// Latched to true when a VRID with RCNM VE is parsed. Later connected nodes and isolated
        /// nodes are then reported as out of order.
        /// </summary>
        private bool veStart;
        /// <summary>
        /// Latched to true by the first non-updating FRID that is a meta feature.
        /// </summary>
        private bool metaStart;
        /// <summary>
        /// Latched to true by the first non-updating collection FRID. A later non-prohibited geo
        /// feature is then reported as out of order.
        /// </summary>
        private bool collectionStart;
        /// <summary>
        /// Latched to true by the first non-updating geo FRID. Every vector ordering check and the
        /// meta-after-geo check test it first.
        /// </summary>
        private bool geoStart;

        /// <summary>
        /// Holds the DSRC, VRID and FRID records in the order they appear in the file. The child
        /// fields of each record are attached to these objects, not added here.
        /// </summary>
        public readonly List<object> Objects = new List<object>();
        /// <summary>
        /// Errors this class adds while reading: DataOrder, RepeatingField and
        /// AttributeCodeRepeated during the loop, plus one record count error per mismatched DSSI
        /// counter at the end.
        /// </summary>
        public readonly List<Error> FileErrors = new List<Error>();

        /// <summary>
        /// Both start at 1 and are replaced by the values from a DSSI field. They are passed to the
        /// Ddr and to every Dr constructor, and NALL == 2 switches NATF parsing to NATFL2.
        /// </summary>
        private uint AALL = 1;
        private uint NALL = 1;

        /// <summary>
        /// Multipliers taken from the first DSPM in a DSPM field, defaulting to 1. COMF is passed
        /// to SG2D, SG3D, AR2D, EL2D and CT2D parsing, and SOMF only to SG3D. A DSPM therefore
        /// affects only coordinate fields read after it.
        /// </summary>
        public uint COMF = 1;
        public uint SOMF = 1;

        /// <summary>
        /// Replaced at the start of every ReadFile call, before the data records are read.
        /// </summary>
        public Ddr Ddr { get; protected set; }

        public FileInfo FileInfo { get; set; }

        /// <summary>
        /// Called once with the file length in bytes, after the file is opened and before any
        /// record is read.
        /// </summary>
        protected virtual void CheckDatasetSize(long Length) { }

        /// <summary>
        /// Called when Ddr.Read throws. ReadFile then returns false without reading any data
        /// record.
        /// </summary>
        protected virtual void ReadDdrException() { }

        /// <summary>
        /// Called when a Dr.Read throws. ReadFile then returns false and skips the record count
        /// check, so records parsed so far stay in Objects.
        /// </summary>
        protected virtual void ReadDrException() { }

        /// <summary>
        /// Called with each data record and its zero-based index. A true result means the record's
        /// fields are processed; false skips them, but the index still advances.
        /// </summary>
        protected virtual bool InvalidRecordIdentifierField(Dr dr, int x)
        {
            return true;
        }

        /// <summary>
        /// Receives the error list produced while constructing the DSID. The base class discards
        /// it.
        /// </summary>
        protected virtual void DSIDErrors(List<Error> errors) { }

        /// <summary>
        /// Receives the errors of each DSPM group as it is parsed, once per group in the field.
        /// </summary>
        protected virtual void DSPMErrors(List<Error> errors) { }

        /// <summary>
        /// Called with the zero-based record index when a single DSPM field held more than one DSPM
        /// group. Only the first group's values are used.
        /// </summary>
        protected virtual void RepeatingFieldForDSPM(int x) { }

        /// <summary>
        /// Called when SG2D.Create returns null for a coordinate. That coordinate is not added to
        /// the vector, and reading continues with the next group.
        /// </summary>
        protected virtual void CorruptSG2D(VRID vRID, List<Error> errors) { }

        /// <summary>
        /// Called when SG3D.Create returns null for a sounding. The entry is dropped, and reading
        /// continues with the next group.
        /// </summary>
        protected virtual void CorruptSG3D(VRID vRID, List<Error> errors) { }

        /// <summary>
        /// Called once for each entry in the record's RepeatedFields, right after the matching
        /// RepeatingField error is added for a vector record.
        /// </summary>
        protected virtual void UpdateRecordTooManyFields(VRID vRID, string field) { }

        /// <summary>
        /// The feature-record form of the hook above, called per repeated entry after the
        /// RepeatingField error is added.
        /// </summary>
        protected virtual void UpdateRecordTooManyFields(FRID fRID, string field) { }

        /// <summary>
        /// Called with the zero-based record index each time an ARCC field is met, before it is
        /// parsed.
        /// </summary>
        protected virtual void ProhibitedFieldARCC(int x) { }

        /// <summary>
        /// Called with the field tag after most vector and feature fields are parsed. DSID, DSSI,
        /// DSPM, DSRC and FOID fields do not trigger it.
        /// </summary>
        protected virtual void FieldAfterDeleteInstruction(string field) { }

        /// <summary>
        /// Receives the first DSPM of a field after COMF and SOMF have been copied from it.
        /// </summary>
        protected virtual void SetDSPM(DSPM dSPM) { }

        /// <summary>
        /// Called for a deleting VRID record (RUIN D) with the tag of the first field that follows
        /// the VRID field in the same record.
        /// </summary>
        protected virtual void UnexpectedField(VRID vRID, string field) { }

        protected virtual void UnexpectedField(FRID fRID, string field) { }

        /// <summary>
        /// Called after all VRPT groups of a field have been added to the current vector.
        /// </summary>
        protected virtual void CheakRelatedVRPTS(VRID vRID) { }

        /// <summary>
        /// Called after all FSPT groups of a field have been added to the current feature.
        /// </summary>
        protected virtual void CheakRelatedFSPTS(FRID fRID) { }

        /// <summary>
        /// Called after all FFPT groups of a field have been added to the current feature.
        /// </summary>
        protected virtual void CheakRelatedFFPTS(FRID fRID) { }

        /// <summary>
        /// Compares eight DSSI counters with counts taken from Objects and adds one error for each
        /// mismatch. Feature counts leave out prohibited features; vector counts include every VRID
        /// of the matching RCNM.
        /// </summary>
        private void CheckRecordCount()
        {
            // If no DSSI field was read, every expected count stays 0. Any record of a counted
            // kind then produces an error.
            uint NOCR = 0, NOGR = 0, NOMR = 0, NOLR = 0, NOIN = 0, NOCN = 0, NOED = 0, NOFA = 0;

            if (DSSI != null)
            {
                NOCR = DSSI.NOCR;
                NOGR = DSSI.NOGR;
                NOMR = DSSI.NOMR;
                NOLR = DSSI.NOLR;
                NOIN = DSSI.NOIN;
                NOCN = DSSI.NOCN;
                NOED = DSSI.NOED;
                NOFA = DSSI.NOFA;
            }

            // Example: DSSI NOCR is 3 and two non-prohibited cartographic FRIDs were parsed.
            // RecordCountNOCR is added with DSSIValue 3 and ActualValue 2. The int count and the
            // uint counter are compared as long values, so no wrap-around occurs.
            int c = Objects.OfType<FRID>().Where(s => s.IsCartographic && !s.IsProhibited).Count();
            if (c != NOCR)
            {
                FileErrors.Add(new RecordCountNOCR
                {
                    DSSIValue = NOCR,
                    ActualValue = c
                });
            }
            c = Objects.OfType<FRID>().Where(f => f.IsGeo && !f.IsProhibited).Count();
            if (c != NOGR)
            {
                FileErrors.Add(new RecordCountNOGR
                {
                    DSSIValue = NOGR,
                    ActualValue = c
                });
            }
            c = Objects.OfType<FRID>().Where(f => f.IsMeta && !f.IsProhibited).Count();
            if (c != NOMR)
            {
                FileErrors.Add(new RecordCountNORM
                {
                    DSSIValue = NOMR,
                    ActualValue = c
                });
            }
            c = Objects.OfType<FRID>().Where(f => f.IsCollection && !f.IsProhibited).Count();
            if (c != NOLR)
            {
                FileErrors.Add(new RecordCountNOLR
                {
                    DSSIValue = NOLR,
                    ActualValue = c
                });
            }
            // Vector counts go by record name only: VI against NOIN, VC against NOCN, VE against
            // NOED and VF against NOFA.
            c = Objects.OfType<VRID>().Where(v => v.RCNM == RCNM.VI).Count();
            if (c != NOIN)
            {
                FileErrors.Add(new RecordCountNOIN
                {
                    DSSIValue = NOIN,
                    ActualValue = c
                });
            }
            c = Objects.OfType<VRID>().Where(v => v.RCNM == RCNM.VC).Count();
            if (c != NOCN)
            {
                FileErrors.Add(new RecordCountNOCN
                {
                    DSSIValue = NOCN,
                    ActualValue = c
                });
            }
            c = Objects.OfType<VRID>().Where(v => v.RCNM == RCNM.VE).Count();
            if (c != NOED)
            {
                FileErrors.Add(new RecordCountNOED
                {
                    DSSIValue = NOED,
                    ActualValue = c
                });
            }
            c = Objects.OfType<VRID>().Where(v => v.RCNM == RCNM.VF).Count();
            if (c != NOFA)
            {
                FileErrors.Add(new RecordCountNOFA
                {
                    DSSIValue = NOFA,
                    ActualValue = c
                });
            }
        }

        /// <summary>
        /// Set from the DSID field, and stays null if the file has none.
        /// </summary>
        public DSID DSID { get; private set; }

        /// <summary>
        /// Set from the DSSI field. It supplies AALL/NALL for later records and the expected counts
        /// for CheckRecordCount.
        /// </summary>
        public DSSI DSSI { get; private set; }

        /// <summary>
        /// Returns false if the file is missing or any record read fails or throws. In those cases
        /// the count check is skipped and partial results stay in Objects. It returns true once the
        /// stream end is reached and the counts have been checked.
        /// </summary>
        public bool ReadFile(string fileName)
        {
            // FileInfo is set before the existence test, so it describes the requested path even
            // when false is returned.
            FileInfo = new FileInfo(fileName);
            if (!FileInfo.Exists)
            {
                return false;
            }

            using (FileStream fileStream = File.OpenRead(fileName))
            {
                CheckDatasetSize(fileStream.Length);
                using (BinaryReader reader = new BinaryReader(fileStream))
                {
                    // Built with the current AALL/NALL, which are both 1 unless a DSSI was read
                    // earlier on this instance.
                    Ddr = new Ddr(AALL, NALL);
                    try
                    {
                        if (!Ddr.Read(reader))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        ReadDdrException();
                        return false;
                    }
                    // Hold the most recent identifier records. Child fields attach to whichever
                    // was parsed last, which may belong to an earlier record if the current record
                    // lacks an identifier field.
                    FRID FRID = null;
                    VRID VRID = null;

                    // Zero-based index of the data record. It counts every record, including those
                    // the hook rejects. RepeatingField errors report it as x + 1.
                    int x = 0;
                    // Set only when an FRID's RCNM is not FE. The next field iteration then
                    // breaks, so the rest of that record's fields are ignored.
                    bool deleteOrModifyInstruction;
                    // Reading continues until the position equals the length exactly. Each Dr
                    // consumes one whole record per pass.
                    while (fileStream.Position != fileStream.Length)
                    {
                        // Each record is built with the AALL/NALL current at that point. A DSSI
                        // therefore changes only the records after the one that carries it.
                        Dr dr = new Dr(AALL, NALL);
                        try
                        {
                            if (!dr.Read(reader))
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            ReadDrException();
                            return false;
                        }
                        if (InvalidRecordIdentifierField(dr, x))
                        {
                            ArrayIEnumerator arrayIEnumerator;

                            // Reset for every record, so skipping fields never carries over to the
                            // next record.
                            deleteOrModifyInstruction = false;
                            // Fields are handled in the order given by dr.fields. That order
                            // matters because child fields attach to the last VRID/FRID, and AR2D,
                            // EL2D and CT2D attach to the last ARCC.
                            foreach (KeyValuePair<string, byte[]> field in dr.fields)
                            {
                                if (deleteOrModifyInstruction)
                                {
                                    break;
                                }
                                // Each field gets its own enumerator over its bytes. The do/while
                                // loops below read groups until IsEnd, so each loop body runs at
                                // least once.
                                arrayIEnumerator = new ArrayIEnumerator(field.Value);
                                switch (field.Key)
                                {
                                    case "DSID":
                                        DSID = new DSID(arrayIEnumerator, out List<Error> dSIDerr);
                                        DSIDErrors(dSIDerr);
                                        break;

                                    case "DSSI":
                                        DSSI = new DSSI(arrayIEnumerator);
                                        // AALL and NALL are updated right away, so the next Dr is
                                        // constructed with them and NATF fields use the new NALL.
                                        AALL = DSSI.AALL;
                                        NALL = DSSI.NALL;
                                        break;

                                    case "DSPM":
                                        List<DSPM> DSPMs = new List<DSPM>();
                                        List<Error> errors;
                                        // Reads every DSPM group in the field. Only the first one
                                        // sets COMF/SOMF; for example, two groups set the values
                                        // from the first and trigger RepeatingFieldForDSPM.
                                        do
                                        {
                                            DSPMs.Add(new DSPM(arrayIEnumerator, out errors));
                                            DSPMErrors(errors);
                                        } while (!arrayIEnumerator.IsEnd);

                                        if (DSPMs.Count > 0)
                                        {
                                            DSPM DSPM = DSPMs[0];
                                            COMF = DSPM.COMF;
                                            SOMF = DSPM.SOMF;
                                            SetDSPM(DSPM);
                                        }
                                        if (DSPMs.Count > 1)
                                        {
                                            RepeatingFieldForDSPM(x);
                                        }
                                        break;
                                    case "DSRC":
                                        // DSRC records only get an entry in Objects. No child
                                        // field attaches to them.
                                        DSRC dSRC = new DSRC(arrayIEnumerator);
                                        Objects.Add(dSRC);
                                        break;
                                    case "VRID":
                                        // From here on, vector child fields such as ATTV, SG2D and
                                        // ARCC attach to this VRID until the next VRID is parsed.
                                        VRID = new VRID(arrayIEnumerator);
                                        Objects.Add(VRID);
                                        // A deleting VRID must stand alone. The scan starts
                                        // counting after the VRID tag and reports only the first
                                        // later field. For example, fields 0001, VRID, ATTV give
                                        // UnexpectedField(VRID, "ATTV"), and 0001 is ignored
                                        // because it comes before VRID.
                                        if (VRID.RUIN == RUIN.D)
                                        {
                                            bool deleteInstructionContainsVRIDfieldAlone = false;
                                            foreach (KeyValuePair<string, byte[]> field2 in dr.fields)
                                            {
                                                if (field2.Key == "VRID")
                                                {
                                                    deleteInstructionContainsVRIDfieldAlone = true;
                                                }
                                                else if (deleteInstructionContainsVRIDfieldAlone)
                                                {
                                                    UnexpectedField(VRID, field2.Key);
                                                    break;
                                                }
                                            }
                                        }
                                        if (!vcStart && VRID.RCNM == RCNM.VC)
                                        {
                                            vcStart = true;
                                        }

                                        if (!veStart && VRID.RCNM == RCNM.VE)
                                        {
                                            veStart = true;
                                        }
                                        // Only one ordering error is logged per connected node:
                                        // after a geo feature takes precedence over after an edge.
                                        // Isolated-node ordering is checked in the SG2D/SG3D
                                        // cases, because the coordinate field decides whether it
                                        // is 2D or 3D.
                                        if (VRID.RCNM == RCNM.VC)
                                        {
                                            if (geoStart)
                                            {
                                                FileErrors.Add(new DataOrder
                                                {
                                                    VRID = VRID,
                                                    SpecialXmlMessage =
                                                        "The data record is not encoded in the correct order: a connected node appears in the dataset after a geo feature."
                                                });
                                            }
                                            else if (veStart)
                                            {
                                                FileErrors.Add(new DataOrder
                                                {
                                                    VRID = VRID,
                                                    SpecialXmlMessage =
                                                        "The data record is not encoded in the correct order: a connected node appears in the dataset after an edge."
                                                });
                                            }
                                        }
                                        else if (VRID.RCNM == RCNM.VE)
                                        {
                                            if (geoStart)
                                            {
                                                FileErrors.Add(new DataOrder
                                                {
                                                    VRID = VRID,
                                                    SpecialXmlMessage =
                                                        "The data record is not encoded in the correct order: an edge appears in the dataset after a geo feature."
                                                });
                                            }
                                        }

                                        // Each repeated entry reported by the Dr gives a
                                        // RepeatingField error naming VRID and the entry, then the
                                        // hook. Record carries the one-based position.
                                        foreach (string subField in dr.RepeatedFields)
                                        {
                                            FileErrors.Add(new RepeatingField
                                            {
                                                Record = x + 1,
                                                Field = "VRID",
                                                SubField = subField
                                            });
                                            UpdateRecordTooManyFields(VRID, subField);
                                        }
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "ATTV":
                                        // The attribute list is created on first use. Each ATTV is
                                        // also given the owning VRID.
                                        do
                                        {
                                            ATTV aTTV = new ATTV(arrayIEnumerator, VRID);
                                            if (VRID.ATTVS == null)
                                            {
                                                VRID.ATTVS = new List<ATTV>();
                                            }
                                            VRID.ATTVS.Add(aTTV);
                                        } while (!arrayIEnumerator.IsEnd);
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "VRPC":
                                        do
                                        {
                                            VRPC vRPC = new VRPC(arrayIEnumerator);
                                            VRID.VRPCS.Add(vRPC);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "VRPT":
                                        // Pointers are gathered for the whole field before
                                        // CheakRelatedVRPTS runs, so the hook sees every VRPT of
                                        // this field.
                                        do
                                        {
                                            VRPT vRPT = new VRPT(arrayIEnumerator);
                                            if (VRID.VRPTS == null)
                                            {
                                                VRID.VRPTS = new List<VRPT>();
                                            }

                                            VRID.VRPTS.Add(vRPT);
                                        } while (!arrayIEnumerator.IsEnd);
                                        FieldAfterDeleteInstruction(field.Key);
                                        CheakRelatedVRPTS(VRID);
                                        break;

                                    case "SGCC":
                                        do
                                        {
                                            SGCC sGCC = new SGCC(arrayIEnumerator);
                                            VRID.SGCCS.Add(sGCC);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "SG2D":
                                        do
                                        {
                                            // Coordinates are scaled using the current COMF. A
                                            // null result is handed to CorruptSG2D instead of
                                            // being stored.
                                            SG2D sG2D = SG2D.Create(arrayIEnumerator, COMF, out errors);

                                            if (sG2D != null)
                                            {

                                                if (VRID.SG2DS == null)
                                                {
                                                    VRID.SG2DS = new List<SG2D>();
                                                }

                                                VRID.SG2DS.Add(sG2D);
                                            }
                                            else
                                            {
                                                CorruptSG2D(VRID, errors);
                                            }

                                        } while (!arrayIEnumerator.IsEnd);
                                        // Latched for any vector kind, so a 2D coordinate on an
                                        // edge also makes later 3D isolated nodes count as out of
                                        // order.
                                        if (!d2Start)
                                        {
                                            d2Start = true;
                                        }
                                        // Applies only to isolated nodes (VI), with at most one
                                        // error, in precedence order: after a geo feature, then
                                        // after an edge, then after a connected node. Example: a
                                        // 2D isolated node after an edge but before any geo
                                        // feature gets the after an edge message.
                                        if (VRID.RCNM == RCNM.VI && geoStart)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (2D) appears in the dataset after a geo feature."
                                            });
                                        }
                                        else if (VRID.RCNM == RCNM.VI && veStart)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (2D) appears in the dataset after an edge."
                                            });
                                        }
                                        else if (VRID.RCNM == RCNM.VI && vcStart)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (2D) appears in the dataset after a connected node."
                                            });
                                        }
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "SG3D":
                                        do
                                        {
                                            // Soundings need both COMF and SOMF. A failed group
                                            // goes to CorruptSG3D, and reading goes on with the
                                            // next group.
                                            SG3D sG3D = SG3D.Create(arrayIEnumerator, COMF, SOMF, out errors);
                                            if (sG3D != null)
                                            {
                                                if (VRID.SG3DS == null)
                                                {
                                                    VRID.SG3DS = new List<SG3D>();
                                                }

                                                VRID.SG3DS.Add(sG3D);
                                            }
                                            else
                                            {
                                                CorruptSG3D(VRID, errors);
                                            }
                                        } while (!arrayIEnumerator.IsEnd);

                                        // Same precedence as the 2D case, plus a final check that
                                        // reports a 3D isolated node following any SG2D field.
                                        if (VRID.RCNM == RCNM.VI && geoStart)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (3D) appears in the dataset after a geo feature."
                                            });
                                        }
                                        else if (VRID.RCNM == RCNM.VI && veStart)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (3D) appears in the dataset after an edge."
                                            });
                                        }
                                        else if (VRID.RCNM == RCNM.VI && vcStart)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (3D) appears in the dataset after a connected node."
                                            });
                                        }
                                        else if (VRID.RCNM == RCNM.VI && d2Start)
                                        {
                                            FileErrors.Add(new DataOrder
                                            {
                                                VRID = VRID,
                                                SpecialXmlMessage =
                                                    "The data record is not encoded in the correct order: an isolated node (3D) appears in the dataset after an isolated node (2D)."
                                            });
                                        }

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "ARCC":
                                        // ARCC is read once per field, not in a loop, and appended
                                        // to the current vector. The AR2D, EL2D and CT2D fields
                                        // that follow attach to this last entry.
                                        ProhibitedFieldARCC(x);
                                        ARCC aRCC = new ARCC(arrayIEnumerator);
                                        if (VRID.ARCCS == null)
                                        {
                                            VRID.ARCCS = new List<ARCC>();
                                        }
                                        VRID.ARCCS.Add(aRCC);
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "AR2D":
                                        // Arc points attach to the last ARCC of the current VRID,
                                        // so an ARCC field must come before them in the record.
                                        do
                                        {
                                            AR2D aR2D = new AR2D(arrayIEnumerator, COMF);
                                            if (VRID.ARCCS[VRID.ARCCS.Count - 1].AR2DS == null)
                                            {
                                                VRID.ARCCS[VRID.ARCCS.Count - 1].AR2DS = new List<AR2D>();
                                            }

                                            VRID.ARCCS[VRID.ARCCS.Count - 1].AR2DS.Add(aR2D);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "EL2D":
                                        do
                                        {
                                            // Ellipse points go into the EL2DS list of the most
                                            // recent ARCC, which is created on first use.
                                            EL2D eL2D = new EL2D(arrayIEnumerator, COMF);
                                            if (VRID.ARCCS[VRID.ARCCS.Count - 1].EL2DS == null)
                                            {
                                                VRID.ARCCS[VRID.ARCCS.Count - 1].EL2DS = new List<EL2D>();
                                            }

                                            VRID.ARCCS[VRID.ARCCS.Count - 1].EL2DS.Add(eL2D);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "CT2D":
                                        do
                                        {
                                            // Curve points go into the CT2DS list of the most
                                            // recent ARCC, which is created on first use.
                                            CT2D cT2D = new CT2D(arrayIEnumerator, COMF);
                                            if (VRID.ARCCS[VRID.ARCCS.Count - 1].CT2DS == null)
                                            {
                                                VRID.ARCCS[VRID.ARCCS.Count - 1].CT2DS = new List<CT2D>();
                                            }
                                            VRID.ARCCS[VRID.ARCCS.Count - 1].CT2DS.Add(cT2D);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "FRID":
                                        // From here on, feature child fields such as FOID, ATTF
                                        // and FSPT attach to this FRID until the next FRID is
                                        // parsed.
                                        FRID = new FRID(arrayIEnumerator);
                                        Objects.Add(FRID);

                                        // Same stand-alone rule as for deleting VRIDs: the first
                                        // field after the FRID tag is reported.
                                        if (FRID.RUIN == RUIN.D)
                                        {
                                            bool deleteInstructionContainsFRIDfieldAlone = false;
                                            foreach (KeyValuePair<string, byte[]> field3 in dr.fields)
                                            {
                                                if (field3.Key == "FRID")
                                                {
                                                    deleteInstructionContainsFRIDfieldAlone = true;
                                                }
                                                else if (deleteInstructionContainsFRIDfieldAlone)
                                                {
                                                    UnexpectedField(FRID, field3.Key);
                                                    break;
                                                }
                                            }
                                        }

                                        // For an FRID whose RCNM is not FE, the record's remaining
                                        // fields are skipped. The FRID stays in Objects, but the
                                        // ordering, repeated-field and hook steps below do not
                                        // run.
                                        if (FRID.RCNM != RCNM.FE)
                                        {
                                            deleteOrModifyInstruction = true;
                                            continue;
                                        }
                                        // Ordering is checked only for non-updating features. The
                                        // latches are set before the checks, so a geo feature
                                        // already has geoStart set when it is checked. Example:
                                        // meta, geo, meta gives one error on the second meta.
                                        if (!FRID.IsUpdating)
                                        {
                                            if (!metaStart && FRID.IsMeta)
                                            {
                                                metaStart = true;
                                            }
                                            if (!collectionStart && FRID.IsCollection)
                                            {
                                                collectionStart = true;
                                            }
                                            if (!geoStart && FRID.IsGeo)
                                            {
                                                geoStart = true;
                                            }
                                            // Prohibited features never produce ordering errors. A
                                            // geo feature after a collection is checked only when
                                            // the meta-after-geo check does not fire.
                                            if (FRID.IsMeta && geoStart && !FRID.IsProhibited)
                                            {
                                                FileErrors.Add(new DataOrder
                                                {
                                                    FRID = FRID,
                                                    SpecialXmlMessage =
                                                        "The data record is not encoded in the correct order: a meta feature appears in the dataset after a geo feature."
                                                });
                                            }
                                            else if (FRID.IsGeo && collectionStart && !FRID.IsProhibited)
                                            {
                                                FileErrors.Add(new DataOrder
                                                {
                                                    FRID = FRID,
                                                    SpecialXmlMessage =
                                                        "The data record is not encoded in the correct order: a geo feature appears in the dataset after a collection feature."
                                                });
                                            }
                                        }

                                        foreach (string subField2 in dr.RepeatedFields)
                                        {
                                            FileErrors.Add(new RepeatingField
                                            {
                                                Record = x + 1,
                                                Field = "FRID",
                                                SubField = subField2
                                            });
                                            UpdateRecordTooManyFields(FRID, subField2);
                                        }
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "FOID":
                                        // The FOID replaces any earlier one on the current FRID,
                                        // and no hook is called for it.
                                        LNAM fOID = new LNAM(arrayIEnumerator);
                                        FRID.FOID = fOID;
                                        break;

                                    case "ATTF":
                                        do
                                        {
                                            ATTF ATTF = new ATTF(arrayIEnumerator, FRID);
                                            if (FRID.ATTFS == null)
                                            {
                                                FRID.ATTFS = new List<ATTF>();
                                            }
                                            FRID.ATTFS.Add(ATTF);
                                            // ATTLS collects labels from both ATTF and NATF of
                                            // this FRID. The error fires only when a label is
                                            // already present exactly once. So three uses of one
                                            // label give one error, on the second use, because on
                                            // the third the count is 2.
                                            if (FRID.ATTLS.Where(a => a == ATTF.ATTL).Count() == 1)
                                            {
                                                FileErrors.Add(new AttributeCodeRepeated((Attr)ATTF.ATTL)
                                                {
                                                    FRID = FRID
                                                });
                                            }
                                            FRID.ATTLS.Add(ATTF.ATTL);
                                        } while (!arrayIEnumerator.IsEnd);
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "NATF":
                                        // With NALL 2, national attributes are read as NATFL2
                                        // entries. These are neither added to ATTLS nor checked
                                        // for repeated labels.
                                        if (NALL == 2)
                                        {
                                            do
                                            {
                                                NATFL2 NATFL2 = new NATFL2(arrayIEnumerator);
                                                if (FRID.NATFL2S == null)
                                                {
                                                    FRID.NATFL2S = new List<NATFL2>();
                                                }
                                                FRID.NATFL2S.Add(NATFL2);
                                            } while (!arrayIEnumerator.IsEnd);
                                        }
                                        else
                                        {
                                            do
                                            {
                                                NATF NATF = new NATF(arrayIEnumerator, FRID);
                                                if (FRID.NATFS == null)
                                                {
                                                    FRID.NATFS = new List<NATF>();
                                                }
                                                FRID.NATFS.Add(NATF);
                                                // National attributes share the ATTLS list with
                                                // ATTF, so a label used once in ATTF and once in
                                                // NATF is also reported as repeated.
                                                if (FRID.ATTLS.Where(a => a == NATF.ATTL).Count() == 1)
                                                {
                                                    FileErrors.Add(new AttributeCodeRepeated((Attr)NATF.ATTL)
                                                    {
                                                        FRID = FRID
                                                    });
                                                }
                                                FRID.ATTLS.Add(NATF.ATTL);
                                            } while (!arrayIEnumerator.IsEnd);
                                        }
                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "FFPC":
                                        do
                                        {
                                            FFPC FFPC = new FFPC(arrayIEnumerator);
                                            // Each FFPC group is appended to the current FRID's
                                            // FFPCS list.
                                            FRID.FFPCS.Add(FFPC);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "FFPT":
                                        do
                                        {
                                            // Each FFPT is given the owning FRID.
                                            // CheakRelatedFFPTS runs only after the whole field
                                            // has been read.
                                            FFPT FFPT = new FFPT(arrayIEnumerator, FRID);
                                            if (FRID.FFPTS == null)
                                            {
                                                FRID.FFPTS = new List<FFPT>();
                                            }
                                            FRID.FFPTS.Add(FFPT);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        CheakRelatedFFPTS(FRID);
                                        break;

                                    case "FSPC":
                                        do
                                        {
                                            FSPC FSPC = new FSPC(arrayIEnumerator);
                                            // Each FSPC group is appended to the current FRID's
                                            // FSPCS list.
                                            FRID.FSPCS.Add(FSPC);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        break;

                                    case "FSPT":
                                        do
                                        {
                                            // All FSPT pointers of the field are gathered before
                                            // CheakRelatedFSPTS runs.
                                            FSPT FSPT = new FSPT(arrayIEnumerator);
                                            if (FRID.FSPTS == null)
                                            {
                                                FRID.FSPTS = new List<FSPT>();
                                            }
                                            FRID.FSPTS.Add(FSPT);
                                        } while (!arrayIEnumerator.IsEnd);

                                        FieldAfterDeleteInstruction(field.Key);
                                        CheakRelatedFSPTS(FRID);
                                        break;

                                    // The 0001 field is skipped. Tags that match no case are
                                    // ignored silently as well.
                                    case "0001":
                                        break;
                                }
                            }
                        }
                        // The index advances for every record read, whether or not its fields were
                        // processed.
                        x++;
                    }
                }
            }

            // Runs only after the whole stream has been read. Every early return above skips it.
            CheckRecordCount();

            return true;
        }
    }
}
