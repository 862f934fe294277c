/*
 * Builds the current state of a chart cell by reading its base file and then applying each
 * numbered update file, in order, to one shared object list. ReadMap works out the base and update
 * paths from the given file's extension and loads the base through Base. It then reads each update
 * and passes it to the private Update overloads. Those overloads insert, modify or delete feature
 * (FRID) and vector (VRID) records, and edit their attribute, pointer and coordinate lists by
 * index. Problems are collected as Error objects rather than stopping the run. The Check methods
 * resolve pointers against Objects and against the lists of deleted records, so references to
 * records removed by an earlier update still resolve.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.Errors;
using S57Lib.S57DocumentError;
using S57Lib.S57DocumentError.EmptyRef;
using S57Lib.S57DocumentError.RelatedObjDoesntExist;
using S57Lib.UpdateErrors;
using S57Lib.UpdateErrors.InvalidRCNM;

namespace S57Lib
{
    /// <summary>
    /// Holds the merged records of one cell plus the dataset fields of the last file applied; one
    /// instance is meant for one ReadMap call, since Objects, Updates and Errors are only ever
    /// appended to.
    /// </summary>
    public class Map
    {
        /// <summary>
        /// Set once an update carries the instruction that deletes the whole cell; the remaining
        /// update files are still read afterwards.
        /// </summary>
        public bool IsDeletedCell { get; private set; } = false;
        public FileInfo FileInfo { get; set; }

        /// <summary>
        /// Ddr, DSID and DSSI come from the base when the .000 file itself is opened, and otherwise
        /// from the highest-numbered update applied.
        /// </summary>
        public Types.Ddr Ddr { get; private set; }

        public Object.DSPM DSPM { get; private set; }
        public Object.DSID DSID { get; private set; }
        public Object.DSSI DSSI { get; private set; }
        /// <summary>
        /// Agency code taken from the base DSID; Update compares each update's DSID.AGEN against
        /// Base.DSID directly rather than against this copy.
        /// </summary>
        public ushort BaseAgency { get; private set; }
        public Base Base { get; private set; } = new Base();
        /// <summary>
        /// Starts true and is cleared only when ReadMap is given a file whose extension number is
        /// 0.
        /// </summary>
        public bool IsUpdate { get; private set; } = true;
        /// <summary>
        /// Every update file that was read successfully, in application order, including one whose
        /// application then fails.
        /// </summary>
        public readonly List<Update> Updates = new List<Update>();
        /// <summary>
        /// Mixed list holding the base objects followed by inserted records; FRID and VRID entries
        /// are picked out with OfType and matched by NAME.
        /// </summary>
        public readonly List<object> Objects = new List<object>();
        private Update cUpdate;
        /// <summary>
        /// Delete records from applied updates, kept so pointer checks can still find targets that
        /// were removed.
        /// </summary>
        private readonly List<FRID> DeletedFRIDs = new List<FRID>();
        private readonly List<VRID> DeletedVRIDs = new List<VRID>();
        /// <summary>
        /// Errors from the base, or from the last update, together with the errors raised while
        /// merging that last update.
        /// </summary>
        public readonly List<Error> Errors = new List<Error>();

        /// <summary>
        /// Returns every feature whose NAME equals the given one; the callers treat more than one
        /// match as a separate case.
        /// </summary>
        public List<FRID> FindFRIDS(NAME nAME)
        {
            return Objects.OfType<FRID>().Where(f => f.NAME.Equals(nAME)).ToList();
        }
        
        public List<VRID> FindVRIDS(NAME nAME)
        {
            return Objects.OfType<VRID>().Where(f => f.NAME.Equals(nAME)).ToList();
        }
        
        /// <summary>
        /// Returns false when the file is missing, has no three-digit numeric extension, the base
        /// cannot be read, the base has no DSPM, or any update fails to read or apply; true once
        /// updates 1 through N have been merged.
        /// </summary>
        public bool ReadMap(string fileName)
        {
            this.FileInfo = new FileInfo(fileName);
            if (!this.FileInfo.Exists)
            {
                return false;
            }

            // The extension includes its dot, so only names like "CELL.003" pass, with exactly
            // four characters after the name.
            if (this.FileInfo.Extension.Length != 4)
            {
                return false;
            }

            // For ".003" the substring is "003" and updDocNum becomes 3, which means the base plus
            // updates 1, 2 and 3 are applied.
            if (!int.TryParse(this.FileInfo.Extension.Substring(1, 3), out var updDocNum))
            {
                return false;
            }
            
            var directoryName = this.FileInfo.DirectoryName;
            var fileNameWithOutExtension = Path.GetFileNameWithoutExtension(this.FileInfo.Name);
            // The base is always the .000 file in the same folder, whichever file number was
            // given.
            var baseFileName = fileNameWithOutExtension + ".000";
            var baseFilePath = Path.Combine(directoryName, baseFileName);

            // The read result is checked only after the base dataset fields are copied, so a .000
            // request keeps them and the base errors even when the read fails.
            var baseRead = Base.ReadFile(baseFilePath);
            if (updDocNum == 0)
            {
                this.Ddr = Base.Ddr;
                this.DSID = Base.DSID;
                this.DSSI = Base.DSSI;
                this.IsUpdate = false;
                foreach (var error in Base.FileErrors)
                {
                    this.Errors.Add(error);
                }
            }

            if (!baseRead)
            {
                return false;
            }

            // A base without DSPM is rejected, since each update needs its COMF and SOMF values.
            if (Base.DSPM == null)
            {
                return false;
            }

            this.DSPM = Base.DSPM;
            // Merging works on this list; the base objects are added once and every later update
            // edits or extends it.
            this.Objects.AddRange(Base.Objects);
            this.BaseAgency = Base.DSID.AGEN;
            
            // Updates are applied strictly in ascending number, because later files refer to the
            // record versions left by earlier ones.
            for (var i = 1; i <= updDocNum; i++)
            {

                // "D3" pads the number to three digits, so i = 7 gives "CELL.007".
                var updFileName = fileNameWithOutExtension + "." + i.ToString("D3");
                var updFilePath = Path.Combine(directoryName, updFileName);

                var update = new Update();
                // The update reader gets the coordinate and sounding factors from the base DSPM
                // before it reads the file.
                update.COMF = this.DSPM.COMF;
                update.SOMF = this.DSPM.SOMF;

                if (!update.ReadFile(updFilePath))
                {
                    return false;
                }

                // The update is added before it is merged, so a failed merge still leaves it in
                // Updates.
                this.Updates.Add(update);

                // Errors from merging updates other than the last are held only in this local list
                // and are not added to Errors.
                if (!this.Update(update, out var UpdateErrors))
                {
                    return false;
                }

                // Only the final update supplies the dataset fields and errors exposed by this
                // object.
                if (i == updDocNum)
                {
                     this.Ddr = update.Ddr;
                     this.DSID = update.DSID;
                     this.DSSI = update.DSSI;
                     this.Errors.AddRange(update.FileErrors);
                     this.Errors.AddRange(UpdateErrors);
                }
            }
            return true;
        }
        /// <summary>
        /// Merges one update into Objects and returns its merge errors; both return points in the
        /// shown code give true, and unsupported cases throw NotImplementedException.
        /// </summary>
        private bool Update(Update update, out List<Error> errors)
        {
            cUpdate = update;
            errors = new List<Error>();
            
            // A cell-deleting update stops merging at this point; each repeated field it still
            // carries is reported with the update's edition, and no record changes are applied.
            if (update.IsDeletingCell)
            {
                IsDeletedCell = true;
                foreach (var field in update.RepeatedField)
                {
                    errors.Add(new FieldAfterDeleteInstruction(){ Field =  field, Edition = update.DSID.EDTN});
                }
                return true;
            }

            // The attribute lexical levels and agency code of the update are compared with the
            // base; a mismatch is only reported, and merging goes on.
            if (Base.DSSI != null && update.DSSI != null)
            {
                if (Base.DSSI.AALL != update.DSSI.AALL)
                {
                    errors.Add(new AallDoesntMatchBase(){Value = Base.DSSI.AALL, UValue = update.DSSI.AALL});
                }
                if (Base.DSSI.NALL != update.DSSI.NALL)
                {
                    errors.Add(new NallDoesntMatchBase(){Value = Base.DSSI.NALL, UValue = update.DSSI.NALL});
                }
            }
            if (Base.DSID != null && update.DSID != null)
            {
                if (Base.DSID.AGEN != update.DSID.AGEN)
                {
                    errors.Add(new DsidAgenDoesntMatchBase(){AGEN = Base.DSID.AGEN, UAGEN = update.DSID.AGEN});
                }
            }

            // When the update has no DSSI, both levels are 0, so IsDelete accepts only the
            // code-127 delete marker.
            int AALL = update.DSSI == null ? 0 : update.DSSI.AALL;
            int NALL = update.DSSI == null ? 0 : update.DSSI.NALL;
            
            // Records are handled in file order, so an insert earlier in the same update can be
            // the target of a later modify or delete.
            foreach (var obj in update.Objects)
            {
                if (obj is FRID uFRID)
                {
                    // Feature records whose RCNM is not FE are reported and skipped.
                    if (uFRID.RCNM != RCNM.FE)
                    {
                        errors.Add(new InvalidRCNMUpdateFRID(){NAME = uFRID.NAME});
                        continue;
                    }

                    switch (uFRID.RUIN)
                    {
                        // An inserted feature lacking attribute or pointer fields is reported
                        // twice, once as a merge error and once as an import error, but it is
                        // still added.
                        case RUIN.I:
                        {
                            if (!CheckFurtherFields(uFRID))
                            {
                                errors.Add(new NoFieldsAfterInsertModify() { FRID = uFRID });
                                errors.Add(new ImportError() { FRID = uFRID, SpecialXmlMessage = $"RCNM: {(int)uFRID.RCNM}, RCID: {uFRID.RCID}. Missing field. Expected: FOID." });
                            }
                            // Marks the record as coming from an update; pointers of the new
                            // record are checked right after it joins Objects.
                            uFRID.IsUpdating = true;
                            this.Objects.Add(uFRID);
                            CheckFFPTS(uFRID, errors);
                            CheckFSPTS(uFRID, errors);
                            continue;
                        }
                        case RUIN.M:
                        {
                            // A modify without any field to change is reported and skipped, so the
                            // base record keeps its current version.
                            if (!CheckFurtherFields(uFRID)) 
                            {
                                errors.Add(new NoFieldsAfterInsertModify() { FRID = uFRID });
                                errors.Add(new ImportError() { FRID = uFRID, SpecialXmlMessage = $"RCNM: {(int)uFRID.RCNM}, RCID: {uFRID.RCID}. Missing field. Expected: FOID." });
                                continue;
                            }
                            
                            // The target is found by NAME; with no match the update record is
                            // reported and skipped.
                            var frids = this.FindFRIDS(uFRID.NAME);
                            if (frids.Count == 0)
                            {
                                errors.Add(new UpdateObjDoesntExist() { FRID = uFRID });
                                continue;
                            }

                            if (frids.Count > 1)
                            {
                                throw new NotImplementedException();
                            }

                            foreach (var fRID in frids)
                            {
                                // Each differing FOID subfield adds its own error, e.g. a
                                // different FIDN alone gives one error for "FIDN"; the modify is
                                // applied anyway.
                                if (fRID.FOID != null && uFRID.FOID != null && !fRID.FOID.Equals(uFRID.FOID))
                                {
                                    if (fRID.FOID.AGEN != uFRID.FOID.AGEN)
                                    {
                                        errors.Add(new FoidDoesntMatchBaseFeature() {FRID = fRID, SubField = "AGEN", Value = fRID.FOID.AGEN, UValue = uFRID.FOID.AGEN} );
                                    }
                                    if (fRID.FOID.FIDN != uFRID.FOID.FIDN)
                                    {
                                        errors.Add(new FoidDoesntMatchBaseFeature() {FRID = fRID, SubField = "FIDN", Value = fRID.FOID.FIDN, UValue = uFRID.FOID.FIDN} );
                                    }
                                    if (fRID.FOID.FIDS != uFRID.FOID.FIDS)
                                    {
                                        errors.Add(new FoidDoesntMatchBaseFeature() {FRID = fRID, SubField = "FIDS", Value = fRID.FOID.FIDS, UValue = uFRID.FOID.FIDS} );
                                    }
                                }
                                this.Update(fRID, uFRID, AALL, NALL, errors);
                            }
                            continue;
                        }
                        case RUIN.D:
                        {
                            // Extra fields on a delete are reported, but the delete still goes
                            // ahead.
                            if (!CheckNoFurtherFields(uFRID))
                            {
                                errors.Add(new FieldsAfterDelete(){ FRID = uFRID });
                            }
                            var frids = this.FindFRIDS(uFRID.NAME);
                            if (frids.Count == 0)
                            {
                                errors.Add(new UpdateObjDoesntExist() { FRID = uFRID });
                                continue;
                            }

                            if (frids.Count > 1)
                            {
                                throw new NotImplementedException();
                            }
                            
                            // Removes the matching feature by NAME; the count check above leaves
                            // exactly one match here.
                            this.Objects.RemoveAll(o => { if (o is FRID f) return f.NAME.Equals(uFRID.NAME); else return false; });
                            // The delete record itself is stored, not the removed object, and only
                            // its FOID is used by CheckFFPTS later.
                            DeletedFRIDs.Add(uFRID);
                            continue;
                        }
                        default:
                            throw new NotImplementedException();
                    }

                }
                    
                if (obj is VRID uVRID)
                {
                    // Vector records must be isolated, connected or edge nodes (VI, VC, VE); any
                    // other RCNM is reported and skipped.
                    if (uVRID.RCNM != RCNM.VI && uVRID.RCNM != RCNM.VC && uVRID.RCNM != RCNM.VE)
                    {
                        errors.Add(new InvalidRCNMUpdateVRID(){NAME = uVRID.NAME});
                        continue;
                    }
                    
                    switch (uVRID.RUIN)
                    {
                        case RUIN.I:
                        {
                            // An insert with no fields is reported, yet the record is still added
                            // and its pointers checked.
                            if (CheckNoFurtherFields(uVRID))
                            {
                                errors.Add(new NoFieldsAfterInsertModify() { VRID = uVRID });
                            }

                            uVRID.IsUpdating = true;
                            Objects.Add(uVRID);
                            CheckVRPTS(uVRID, errors);
                            continue;
                        }
                        case RUIN.M:
                        {
                            // A modify with no fields is reported and skipped, before any lookup
                            // of the target.
                            if (CheckNoFurtherFields(uVRID))
                            {
                                errors.Add(new NoFieldsAfterInsertModify() { VRID = uVRID });
                                continue;
                            }
                            var vrids = this.FindVRIDS(uVRID.NAME);
                            if (vrids.Count == 0)
                            {
                                errors.Add(new UpdateObjDoesntExist() { VRID = uVRID });
                                continue;
                            }

                            if (vrids.Count > 1)
                            {
                                throw new NotImplementedException();
                            }


                            foreach (var vRID in vrids)
                            {
                                // Applies field edits to the single matching vector record and
                                // raises its version.
                                this.Update(vRID, uVRID, errors);
                            }
                            continue;
                        }
                        case RUIN.D:
                        {
                            if (!CheckNoFurtherFields(uVRID))
                            {
                                errors.Add(new FieldsAfterDelete() { VRID = uVRID });
                            }
                            
                            var vrids = this.FindVRIDS(uVRID.NAME);
                            if (vrids.Count == 0)
                            {
                                errors.Add(new UpdateObjDoesntExist() { VRID = uVRID });
                                continue;
                            }

                            if (vrids.Count > 1)
                            {
                                throw new NotImplementedException();
                            }
            
                            // Removes the matching vector by NAME and keeps the delete record, so
                            // CheckVRPTS and CheckFSPTS still accept pointers to it.
                            Objects.RemoveAll(o => { if (o is VRID v) return v.NAME.Equals(uVRID.NAME); else return false; });
                            DeletedVRIDs.Add(uVRID);
                            
                            continue;
                        }
                        default:
                            throw new NotImplementedException();
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// Raises the target's version by one and then applies each field edit, checking pointers
        /// after each pointer edit; returns true in every case.
        /// </summary>
        private bool Update(FRID fRID, FRID uFRID, int AALL, int NALL, List<Error> errors)
        {
            // A version gap is reported but not adopted: base RVER 3 with update RVER 5 yields
            // "Expected 4" and leaves RVER at 4.
            if (fRID.RVER + 1 != uFRID.RVER)
            {
                errors.Add(new InvalidRVER()
                {
                    FRID = fRID,
                    SpecialXmlMessage =
                        $"RCNM: {(int) fRID.RCNM}, RCID: {fRID.RCID}. Value {uFRID.RVER} is invalid for subfield FRID/RVER. Expected {fRID.RVER + 1}."
                });
            }

            fRID.RVER += 1;

            // AALL and NALL are passed as the lexical levels so IsDelete can tell which delete
            // marker is valid for each attribute set.
            UpdateATTFS(fRID, uFRID, AALL, errors);
            UpdateNATFS(fRID, uFRID, NALL, errors);
            UpdateNATFL2S(fRID, uFRID);
            UpdateFFPTS(fRID, uFRID, errors);
            // The pointer checks run on the whole edited list, so pointers already on the target
            // are checked again as well.
            CheckFFPTS(fRID, errors);
            UpdateFSPTS(fRID, uFRID, errors);
            CheckFSPTS(fRID, errors);
            return true;
        }

        /// <summary>
        /// Merges attributes by label: a delete marker removes all entries with that ATTL, an
        /// existing label gets the new value, and an unknown label is appended; an empty list is
        /// created when the target had none.
        /// </summary>
        private void UpdateATTFS(FRID fRID, FRID uFRID, int ll, List<Error> errors)
        {
            if (uFRID.ATTFS != null)
            {
                foreach (var uATTF in uFRID.ATTFS)
                {
                    if (IsDelete(uATTF.ATVL, ll))
                    {
                        // Deleting a label the target does not have is silently ignored.
                        if (fRID.ATTFS != null && fRID.ATTFS.Where(a => a.ATTL == uATTF.ATTL).Count() > 0) fRID.ATTFS.RemoveAll(a => a.ATTL == uATTF.ATTL);
                        continue;
                    }

                    if (fRID.ATTFS != null)
                    {
                        // All target entries sharing the label are overwritten, not just the first
                        // one.
                        var attf = fRID.ATTFS.Where(f => f.ATTL == uATTF.ATTL).ToList();
                        if (attf.Count > 0)
                        {
                            foreach (var aTTF in attf)
                            {
                                aTTF.ATVL = uATTF.ATVL;
                            }
                        }
                        else
                        {
                            fRID.ATTFS.Add(uATTF);
                        }
                    }
                    else
                    {
                        // The update's ATTF object itself is placed into the new list.
                        fRID.ATTFS = new List<ATTF>(){uATTF};
                    }
                }
            }
        }
        /// <summary>
        /// Same merge as UpdateATTFS, applied to the national attributes, with the NALL level
        /// deciding the delete marker.
        /// </summary>
        private void UpdateNATFS(FRID fRID, FRID uFRID, int ll, List<Error> errors)
        {
            if (uFRID.NATFS != null)
            {
                foreach (var uNATF in uFRID.NATFS)
                {
                    if (IsDelete(uNATF.ATVL, ll))
                    {
                        if (fRID.NATFS != null && fRID.NATFS.Where(a => a.ATTL == uNATF.ATTL).Count() > 0) fRID.NATFS.RemoveAll(a => a.ATTL == uNATF.ATTL);
                        continue;
                    }
                    if (fRID.NATFS != null)
                    {
                        var natf = fRID.NATFS.Where(f => f.ATTL == uNATF.ATTL).ToList();
                        if (natf.Count > 0)
                        {
                            foreach (var nATF in natf)
                            {
                                nATF.ATVL = uNATF.ATVL;
                            }
                        }
                        else
                        {
                            fRID.NATFS.Add(uNATF);
                        }
                    }
                    else
                    {
                        fRID.NATFS = new List<NATF>(){uNATF};
                    }

                }
            }
        }
        /// <summary>
        /// Same scheme as UpdateNATFS for the national attributes read at lexical level 2.
        /// </summary>
        private void UpdateNATFL2S(FRID fRID, FRID uFRID)
        {
            if (uFRID.NATFL2S == null) return;
            foreach (var uNATF in uFRID.NATFL2S)
            {
                // Level 2 is passed fixed, so a single code-0 character also counts as a delete
                // here.
                if (IsDelete(uNATF.ATVL, 2))
                {
                    fRID.NATFL2S?.RemoveAll(a => a.ATTL == uNATF.ATTL);
                    continue;
                }
                var natf = fRID.NATFL2S?.Where(f => f.ATTL == uNATF.ATTL).ToList();
                if (natf?.Count > 0)
                    natf.ForEach(n => n.ATVL = uNATF.ATVL);
                else
                    (fRID.NATFL2S ??= new List<NATFL2>()).Add(uNATF);
            }
        }
        /// <summary>
        /// Edits the feature-to-feature pointer list at the 1-based FFPC/FFIX position using FFUI
        /// insert, delete or modify; with no FFPC field the list is left as is.
        /// </summary>
        private void UpdateFFPTS(FRID fRID, FRID uFRID, List<Error> errors)
        {
            if (uFRID.FFPC == null) return;
            // Only the values of FFPC are applied; the extra fields are just reported.
            if (uFRID.FFPCS.Count > 1)
            {
                errors.Add(new UpdateRecordTooManyFields() { FRID = fRID, Field = "FFPC"} );
            }
            
            // FFIX is 1-based; FFIX 0 gives -1 and the edit is skipped without an error.
            var ffiX = uFRID.FFPC.FFIX - 1;
            if (ffiX < 0) return;
            var nfpt = uFRID.FFPC.NFPT;
            switch (uFRID.FFPC.FFUI)
            {
                case FFUI.I:
                {
                    // An insert that carries no pointers is reported with an expected count of 0.
                    if (!(uFRID.FFPTS?.Count > 0))
                    {
                        errors.Add(new InvalidNumUpdatePtrs() {FRID = fRID, Length = nfpt, Field = "FFPC/NFPT", Expected = 0});
                        return;
                    }

                    if (nfpt > uFRID.FFPTS.Count)
                    {
                        errors.Add(new InvalidNumUpdatePtrs() {FRID = fRID, Length = nfpt, Field = "FFPC/NFPT", Expected = uFRID.FFPTS.Count});
                        return;
                    }
                    

                    if (fRID.FFPTS == null)
                    {
                        fRID.FFPTS = new List<FFPT>();
                    }

                    // Insertion may append: with 2 existing pointers FFIX 3 (index 2) is allowed,
                    // while FFIX 4 (index 3) is reported as out of range.
                    if (fRID.FFPTS.Count() < ffiX)
                    {
                        errors.Add(new UpdateIndexOutOfRange(){FRID = fRID, Index = uFRID.FFPC.FFIX, Field = "FFPC/FFIX"});
                        return;
                    }

                    // Inserting from the last pointer backwards at one index keeps their order:
                    // existing [X, Y], FFIX 2, NFPT 2, update [A, B] gives [X, A, B, Y].
                    for (int i = nfpt - 1; i >= 0; i--)
                    {
                        fRID.FFPTS.Insert(ffiX, uFRID.FFPTS[i]);
                    }
                    return;
                }
                case FFUI.D:
                {
                    // A delete outside the list is skipped silently; it needs FFIX + NFPT - 1 to
                    // be no more than the current count.
                    if (fRID.FFPTS == null || fRID.FFPTS.Count() < ffiX) return;
                    if (fRID.FFPTS == null || fRID.FFPTS.Count() < ffiX + nfpt) return;
                    fRID.FFPTS.RemoveRange(ffiX, nfpt);
                    return;

                }
                // A modify removes NFPT pointers from the index and inserts all pointers of the
                // update record, whose count can differ from NFPT.
                case FFUI.M:
                {
                    if (!(uFRID.FFPTS?.Count > 0)) return;
                    if (fRID.FFPTS == null || fRID.FFPTS.Count() < ffiX) return;
                    if (fRID.FFPTS == null || fRID.FFPTS.Count() < ffiX + nfpt) return;
                    fRID.FFPTS.RemoveRange(ffiX, nfpt);
                    fRID.FFPTS.InsertRange(ffiX, uFRID.FFPTS);
                    return;
                }
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Edits the feature-to-spatial pointer list at the 1-based FSPC/FSIX position using FSUI,
        /// along the same lines as UpdateFFPTS; the modify case also detects a no-op update.
        /// </summary>
        private void UpdateFSPTS(FRID fRID, FRID uFRID, List<Error> errors)
        {
            if (uFRID.FSPC == null) return;
            if (uFRID.FSPCS.Count > 1)
            {
                errors.Add(new UpdateRecordTooManyFields() { FRID = fRID, Field = "FSPC" });
            }
            // FSIX and NSPT are cast to int before the index arithmetic.
            var fsiX = (int)uFRID.FSPC.FSIX - 1;
            if (fsiX < 0) return;
            var nspt = (int)uFRID.FSPC.NSPT;
            switch (uFRID.FSPC.FSUI)
            {
                case FSUI.I:
                {
                    // Unlike the feature-pointer insert, an insert with no pointers here is
                    // skipped without an error.
                    if (!(uFRID.FSPTS?.Count > 0)) return;
                    
                    if (nspt > uFRID.FSPTS.Count)
                    {
                        errors.Add(new InvalidNumUpdatePtrs() { FRID = fRID, Length = nspt, Field = "FSPC/NSPT", Expected = uFRID.FSPTS.Count });
                        return;
                    }

                    if (fRID.FSPTS == null)
                    {
                        fRID.FSPTS = new List<FSPT>();
                    }

                    // As in UpdateFFPTS, index == Count appends; a larger index is skipped
                    // silently.
                    if (fRID.FSPTS.Count() < fsiX) return;

                    for (int i = nspt - 1; i >= 0; i--)
                    {
                        fRID.FSPTS.Insert(fsiX, uFRID.FSPTS[i]);
                    }

                    return;
                }
                case FSUI.D:
                {
                    // A delete needs a start index inside the list, so with 4 pointers FSIX 5 is
                    // skipped, and FSIX 3 with NSPT 2 removes entries 3 and 4.
                    if (fRID.FSPTS == null || fRID.FSPTS.Count() - 1 < fsiX) return;
                    if (fRID.FSPTS == null || fRID.FSPTS.Count() < fsiX + nspt) return;
                    fRID.FSPTS.RemoveRange(fsiX, nspt);
                    return;

                }
                case FSUI.M:
                {
                    if (!(uFRID.FSPTS?.Count > 0)) return;
                    // For a modify, a start past the last pointer is reported as out of range; a
                    // span that runs past the end is skipped silently.
                    if (fRID.FSPTS == null || fRID.FSPTS.Count()-1 < fsiX)
                    {
                        errors.Add(new UpdateIndexOutOfRange(){FRID = fRID, Index = (int)uFRID.FSPC.FSIX, Field = "FSPC/FSIX"});
                        return;
                    }

                    if (fRID.FSPTS == null || fRID.FSPTS.Count() < fsiX + nspt) return;

                    // The replaced slice is compared with the new pointers on NAME, ORNT, USAG and
                    // MASK; when NSPT is 0 the loop does not run and the flag stays true.
                    bool redundantUpdating = true;
                    for (int i = 0; i < Math.Min(nspt, uFRID.FSPTS.Count); i++)
                    {
                        var objPolTip = fRID.FSPTS[fsiX + i];
                        var fsptInUpdating = uFRID.FSPTS[i];
                        if (!objPolTip.NAME.Equals(fsptInUpdating.NAME))
                        {
                            redundantUpdating = false;
                            break;
                        }
                        if (objPolTip.ORNT != fsptInUpdating.ORNT)
                        {
                            redundantUpdating = false;
                            break;
                        }
                        if (objPolTip.USAG != fsptInUpdating.USAG)
                        {
                            redundantUpdating = false;
                            break;
                        }
                        if (objPolTip.MASK != fsptInUpdating.MASK)
                        {
                            redundantUpdating = false;
                            break;
                        }
                    }

                    // A redundant modify is only reported; the replacement below still runs.
                    if (redundantUpdating)
                    {
                        errors.Add(new RedundantUpdate() { FRID = uFRID, Field = "FSPT"});
                    }
                    
                    // Replaces NSPT entries with every pointer of the update record.
                    fRID.FSPTS.RemoveRange(fsiX, nspt);
                    fRID.FSPTS.InsertRange(fsiX, uFRID.FSPTS);
                    return;
                }
                default:
                    throw new NotImplementedException();
            }
            
        }
        /// <summary>
        /// True when the value is a single character with code 127, or, at level 2 only, a single
        /// character with code 0.
        /// </summary>
        private bool IsDelete(string str, int ll)
        {
            if (str.Length == 1 && str[0] == 127)
                return true;
            if (ll == 2 && str.Length == 1 && str[0] == 0)
                return true;
            return false;
        }
        /// <summary>
        /// Vector counterpart of the feature Update: reports a version gap, raises RVER by exactly
        /// one, merges attributes, coordinates and pointers, then rechecks pointers; returns true
        /// in every case.
        /// </summary>
        private bool Update(VRID vRID, VRID uVRID, List<Error> errors)
        {
            if (vRID.RVER + 1 != uVRID.RVER)
            {
                errors.Add(new InvalidRVER()
                {
                    VRID = vRID,
                    SpecialXmlMessage =
                        $"RCNM: {(int) vRID.RCNM}, RCID: {vRID.RCID}. Value {uVRID.RVER} is invalid for subfield VRID/RVER. Expected {vRID.RVER + 1}."
                });
            }

            vRID.RVER += 1;
            // Order matters here, because both coordinate methods read the same SGCC field, and
            // the pointer check must see the edited list.
            UpdateATTVS(vRID, uVRID);
            UpdateSG2DS(vRID, uVRID, errors);
            UpdateSG3DS(vRID, uVRID, errors);
            UpdateVRPTS(vRID, uVRID, errors);
            CheckVRPTS(vRID, errors);
            return true;
        }

        /// <summary>
        /// Same scheme as UpdateATTFS for the attributes of a vector record.
        /// </summary>
        private void UpdateATTVS(VRID vRID, VRID uVRID)
        {
            if (uVRID.ATTVS == null) return;
            foreach (var uATTV in uVRID.ATTVS)
            {
                // Level 0 is passed, so only the code-127 marker deletes a vector attribute.
                if (IsDelete(uATTV.ATVL, 0))
                {
                    vRID.ATTVS?.RemoveAll(a => a.ATTL == uATTV.ATTL);
                    continue;
                }
                var attv = vRID.ATTVS?.Where(a => a.ATTL == uATTV.ATTL).ToList();
                if (attv?.Count > 0)
                    attv.ForEach(a => a.ATVL = uATTV.ATVL);
                else
                    (vRID.ATTVS ??= new List<ATTV>()).Add(uATTV);
            }
        }

        /// <summary>
        /// Edits the 2-D coordinate list at the 1-based SGCC/CCIX position using CCUI insert,
        /// delete or modify.
        /// </summary>
        private void UpdateSG2DS(VRID vRID, VRID uVRID, List<Error> errors)
        {
            // Without SGCC, coordinates are taken over only by an edge whose list is missing or
            // empty; an edge with coordinates, or any node, is left unchanged.
            if (uVRID.SGCC == null)
            {
                if (vRID.RCNM == RCNM.VE)
                {
                    if (vRID.SG2DS == null || vRID.SG2DS.Count() == 0)
                    {
                        vRID.SG2DS = uVRID.SG2DS;
                    }
                }
                return;
            }
            // When neither record has 2-D coordinates there is nothing to edit.
            if (vRID.SG2DS == null && uVRID.SG2DS == null) return;
            if (uVRID.SGCCS.Count > 1)
            {
                errors.Add(new UpdateRecordTooManyFields() { VRID = vRID, Field = "SGCC" });
            }
            
            // CCIX is 1-based; 0 gives -1 and the edit is skipped.
            var ccix = uVRID.SGCC.CCIX - 1;
            if (ccix < 0) return;
            var ccnc = uVRID.SGCC.CCNC;
            switch (uVRID.SGCC.CCUI)
            {
                case CCUI.I:
                {
                    if (!(uVRID.SG2DS?.Count > 0)) return;
                    
                    if (ccnc > uVRID.SG2DS.Count) return;
                    if (vRID.SG2DS == null)
                    {
                        vRID.SG2DS = new List<SG2D>();
                    }
                    if (vRID.SG2DS.Count() < ccix) return;
                    // Reverse insertion at one index keeps the update's coordinate order, as in
                    // UpdateFFPTS.
                    for (int i = ccnc - 1; i >= 0; i--)
                    {
                        vRID.SG2DS.Insert(ccix, uVRID.SG2DS[i]);
                    }

                    return;
                }
                case CCUI.D:
                {
                    // A delete reports a start index past the last coordinate as out of range.
                    if (vRID.SG2DS == null || vRID.SG2DS.Count() - 1 < ccix)
                    {
                        errors.Add(new UpdateIndexOutOfRange(){VRID = vRID, Index = uVRID.SGCC.CCIX, Field = "SGCC/CCIX"});
                        return;
                    }
                    // A delete span past the end is reported, e.g. 5 coordinates, CCIX 4 and CCNC
                    // 3 ends at position 6.
                    if (vRID.SG2DS == null || vRID.SG2DS.Count() < ccix + ccnc)
                    {
                        errors.Add(new InvalidNumUpdatePtrs() {VRID = vRID, Length = ccnc, Field = "SGCC/CCNC"} );
                        return;
                    }
                    vRID.SG2DS.RemoveRange(ccix, ccnc);
                    return;
                }
                case CCUI.M:
                {
                    if (!(uVRID.SG2DS?.Count > 0)) return;
                    if (vRID.SG2DS == null || vRID.SG2DS.Count() - 1 < ccix)
                    {
                        errors.Add(new UpdateIndexOutOfRange(){VRID = vRID, Index = uVRID.SGCC.CCIX, Field = "SGCC/CCIX"});
                        return;
                    }
                    // A modify whose span runs past the end is skipped without an error; otherwise
                    // CCNC entries are replaced by all update coordinates.
                    if (vRID.SG2DS == null || vRID.SG2DS.Count() < ccix + ccnc) return;
                    vRID.SG2DS.RemoveRange(ccix, ccnc);
                    vRID.SG2DS.InsertRange(ccix, uVRID.SG2DS);
                    return;
                }
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Same index scheme as UpdateSG2DS for the 3-D coordinate list, but without the edge
        /// fallback and with silent skips for a modify that does not fit.
        /// </summary>
        private void UpdateSG3DS(VRID vRID, VRID uVRID, List<Error> errors)
        {
            if (uVRID.SGCC == null)
            {
                return;
            }
            if (vRID.SG3DS == null && uVRID.SG3DS == null) return;
            if (uVRID.SGCCS.Count > 1)
            {
                errors.Add(new UpdateRecordTooManyFields() {VRID = vRID, Field = "SGCC"});
            }
            
            var ccix = uVRID.SGCC.CCIX - 1;
            if (ccix < 0) return;
            var ccnc = uVRID.SGCC.CCNC;
            switch (uVRID.SGCC.CCUI)
            {
                case CCUI.I:
                {
                    if (!(uVRID.SG3DS?.Count > 0)) return;
                    if (ccnc > uVRID.SG3DS.Count) return;
                    if (vRID.SG3DS == null)
                    {
                        vRID.SG3DS = new List<SG3D>();
                    }
                    if (vRID.SG3DS.Count() < ccix) return;
                    for (int i = ccnc - 1; i >= 0; i--)
                    {
                        vRID.SG3DS.Insert(ccix, uVRID.SG3DS[i]);
                    }

                    return;
                }
                case CCUI.D:
                {
                    if (vRID.SG3DS == null || vRID.SG3DS.Count() - 1 < ccix)
                    {
                        errors.Add(new UpdateIndexOutOfRange(){VRID = vRID, Index = uVRID.SGCC.CCIX, Field = "SGCC/CCIX"});
                        return;
                    }
                    if (vRID.SG3DS == null || vRID.SG3DS.Count() < ccix + ccnc)
                    {
                        errors.Add(new InvalidNumUpdatePtrs() {VRID = vRID, Length = ccnc, Field = "SGCC/CCNC"} );
                        return;
                    }
                    vRID.SG3DS.RemoveRange(ccix, ccnc);
                    return;
                }
                case CCUI.M:
                {
                    if (!(uVRID.SG3DS?.Count > 0)) return;
                    if (vRID.SG3DS == null || vRID.SG3DS.Count() - 1 < ccix) return;
                    if (vRID.SG3DS == null || vRID.SG3DS.Count() < ccix + ccnc) return;
                    vRID.SG3DS.RemoveRange(ccix, ccnc);
                    vRID.SG3DS.InsertRange(ccix, uVRID.SG3DS);
                    return;
                }
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Edits the vector-to-vector pointer list at the 1-based VRPC/VPIX position using VPUI; a
        /// VPIX below 1 is reported with the valid positions.
        /// </summary>
        private void UpdateVRPTS(VRID vRID, VRID uVRID, List<Error> errors)
        {
            if (uVRID.VRPC == null) return;
            if (uVRID.VRPCS.Count > 1)
            {
                errors.Add(new UpdateRecordTooManyFields() { VRID =  vRID, Field = "VRPC" });
            }
            var vpix = uVRID.VRPC.VPIX - 1;

            if (vpix < 0)
            {
                string str = "1";
                // Builds the expected-value text from the current count: 3 pointers give "1, 2 or
                // 3", 2 give "1 or 2", and 0 or 1 give "1".
                for (int v = 2; v <= (vRID.VRPTS?.Count() ?? 0); v++)
                {
                    if (v == vRID.VRPTS.Count()) str = str + " or " + v; else str = str + ", " + v;
                }
                errors.Add(new InvalidSubfieldValue()
                {
                    RCNM = uVRID.RCNM,
                    RCID = uVRID.RCID,
                    Value = uVRID.VRPC.VPIX.ToString(), 
                    ExpectedValue = str, 
                    SubFieldName = "VRPC/VPIX",
                    isSpecialGroup = true, 
                    SpecialGroup = Group.Dataset_Entries});
                return;
            }

            var nvpt = uVRID.VRPC.NVPT;
            switch (uVRID.VRPC.VPUI)
            {
                case VPUI.I:
                {
                    
                    // An insert without pointers, or with NVPT above the number supplied, is
                    // skipped silently.
                    if (!(uVRID.VRPTS?.Count > 0)) return;
                    if (nvpt > uVRID.VRPTS.Count) return;
                    
                    if (vRID.VRPTS == null)
                    {
                        vRID.VRPTS = new List<VRPT>();
                    }

                    // Index == Count appends; the loop inserts in reverse so the pointers keep
                    // their order.
                    if (vRID.VRPTS.Count() < vpix) return;
                    
                    for (int i = nvpt - 1; i >= 0; i--)
                    {
                        vRID.VRPTS.Insert(vpix, uVRID.VRPTS[i]);
                    }

                    return;
                }
                case VPUI.D:
                {
                    // A delete that does not fit inside the list is skipped without an error.
                    if (vRID.VRPTS == null || vRID.VRPTS.Count() - 1 < vpix) return;
                    if (vRID.VRPTS == null || vRID.VRPTS.Count() < vpix + nvpt) return;
                    vRID.VRPTS.RemoveRange(vpix, nvpt);
                    return;

                }
                case VPUI.M:
                {
                    if (!(uVRID.VRPTS?.Count > 0)) return;
                    // A modify that does not fit is reported through NVPT for both a bad start and
                    // an overlong span.
                    if (vRID.VRPTS == null || vRID.VRPTS.Count() - 1 < vpix)
                    {
                        errors.Add(new InvalidNumUpdatePtrs() {VRID = vRID, Length = nvpt, Field = "VRPC/NVPT"});
                        return;
                    }
                    if (vRID.VRPTS == null || vRID.VRPTS.Count() < vpix + nvpt)
                    {
                        errors.Add(new InvalidNumUpdatePtrs() {VRID = vRID, Length = nvpt, Field = "VRPC/NVPT"});
                        return;
                    }
                    
                    vRID.VRPTS.RemoveRange(vpix, nvpt);
                    vRID.VRPTS.InsertRange(vpix, uVRID.VRPTS);
                    return;
                }
                default:
                    throw new NotImplementedException();


            }
        }

        /// <summary>
        /// True only when the feature has no FOID and no attribute or pointer field with entries;
        /// used to check that a delete carries nothing else.
        /// </summary>
        public bool CheckNoFurtherFields(FRID fRID)
        {
            if (fRID.FOID != null) return false;
            if (fRID.ATTFS?.Count > 0) return false;
            if (fRID.NATFS?.Count > 0) return false;
            if (fRID.NATFL2S?.Count > 0) return false;
            if (fRID.FFPCS?.Count > 0) return false;
            if (fRID.FFPTS?.Count > 0) return false;
            if (fRID.FSPCS?.Count > 0) return false;
            if (fRID.FSPTS?.Count > 0) return false;
            return true;       
        }

        /// <summary>
        /// Unlike CheckNoFurtherFields, FOID is not counted, so a record carrying only FOID has no
        /// further fields.
        /// </summary>
        public bool CheckFurtherFields(FRID fRID)
        {
            if (fRID.ATTFS?.Count > 0) return true;
            if (fRID.NATFS?.Count > 0) return true;
            if (fRID.NATFL2S?.Count > 0) return true;
            if (fRID.FFPCS?.Count > 0) return true;
            if (fRID.FFPTS?.Count > 0) return true;
            if (fRID.FSPCS?.Count > 0) return true;
            if (fRID.FSPTS?.Count > 0) return true;
            return false;
        }
        /// <summary>
        /// True when the vector has no attribute, pointer-control, pointer or coordinate entries.
        /// </summary>
        public bool CheckNoFurtherFields(VRID vRID)
        {
            if (vRID.ATTVS?.Count > 0) return false;
            if (vRID.VRPCS?.Count > 0) return false;
            if (vRID.VRPTS?.Count > 0) return false;
            if (vRID.SGCCS?.Count > 0) return false;
            if (vRID.SG2DS?.Count > 0) return false;
            if (vRID.SG3DS?.Count > 0) return false;
            return true;       
        }

        /// <summary>
        /// Verifies that feature pointers of a non-collection feature name an existing or deleted
        /// feature, matched by FOID against the pointer's LNAM.
        /// </summary>
        public void CheckFFPTS(FRID fRID, List<Error> errors)
        {
            if (fRID.FFPTS != null && !fRID.IsCollection)
            {
                foreach (var fFPT in fRID.FFPTS)
                {
                    // Each pointer scans all of Objects, so the cost grows with the number of
                    // pointers times the object count.
                    var fr = Objects.OfType<FRID>()
                        .FirstOrDefault(f => f.FOID != null && f.FOID.Equals(fFPT.LNAM));
                    var dfr = DeletedFRIDs.FirstOrDefault(f => f.FOID != null && f.FOID.Equals(fFPT.LNAM));
                    if (fr == null && dfr == null)
                    {
                        errors.Add(new RelatedObjDoesntExistFFPT(){FRID = fRID, LNAM = fFPT.LNAM});
                        // Only the first unresolved pointer is reported, and then the check stops.
                        break;
                    }
                }
                
            }
        }

        /// <summary>
        /// Only edges are checked: each distinct vector referenced by the edge must exist, live or
        /// deleted, without an ImportError.
        /// </summary>
        public void CheckVRPTS(VRID vRID, List<Error> errors)
        {
            if (vRID.VRPTS != null && vRID.RCNM == RCNM.VE)
            {
                // Distinct names mean an edge pointing twice to the same node gives at most one
                // error for it.
                foreach (var nAME in vRID.VRPTS.Select(v => v.NAME).Distinct().ToList())
                {
                    var fv = Objects.OfType<VRID>()
                        .FirstOrDefault(v => v.NAME.Equals(nAME));
                    
                    var fd = DeletedVRIDs
                        .FirstOrDefault(v => v.NAME.Equals(nAME));

                    // A live or deleted match that has an ImportError does not count, so the
                    // pointer is reported.
                    if (fv != null && fv.Errors.FirstOrDefault(e => e is ImportError) == null) continue;
                    if (fd != null && fd.Errors.FirstOrDefault(e => e is ImportError) == null) continue;

                    errors.Add(new RelatedObjDoesntExistVRPT(){VRID = vRID, Num = nAME.RCID});
                } 
            }
        }

        /// <summary>
        /// Verifies each spatial pointer of a feature against live and deleted vectors and reports
        /// every unresolved one.
        /// </summary>
        public void CheckFSPTS(FRID fRID, List<Error> errors)
        {
            if (fRID.FSPTS != null)
            {
                foreach (var fSPT in fRID.FSPTS)
                {
                    var fv = Objects.OfType<VRID>()
                        .FirstOrDefault(v => v.NAME.Equals(fSPT.NAME));
                    
                    var fd = DeletedVRIDs
                        .FirstOrDefault(v => v.NAME.Equals(fSPT.NAME));

                    // A found target counts unless it carries an ImportError and the pointer names
                    // an isolated or connected node; edges and other types are accepted even with
                    // errors.
                    if (fv != null && (fv.Errors.FirstOrDefault(e => e is ImportError) == null ||
                        (fSPT.NAME.RCNM != RCNM.VI && fSPT.NAME.RCNM != RCNM.VC))) continue;
                    if (fd != null && (fd.Errors.FirstOrDefault(e => e is ImportError) == null ||
                        (fSPT.NAME.RCNM != RCNM.VI && fSPT.NAME.RCNM != RCNM.VC))) continue;
                    errors.Add(new RelatedObjDoesntExistFSPT(){FRID = fRID, NAME = fSPT.NAME});
                }
            }
        }

    }
}
