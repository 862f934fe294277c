/*
 * Checks subfield values in an S57Tree's dataset records (DSSI, DSID, DSPM) and in every feature
 * and vector record, and adds an InvalidSubfieldValue to S57Tree.Errors for each value outside its
 * domain. Analize runs five checks in a fixed order, so their entries appear in the list in that
 * order. Many failures add two entries: a grouped one under Dataset_Entries with field name, value
 * and expected value, and a second that carries a formatted message or the FRID or VRID. Feature
 * checks go down into each FSPT pointer and vector checks into each VRPT pointer. The longitude
 * check on vector coordinates is skipped for the whole tree when CheckMeridian finds a coverage
 * edge meeting the 180° line.
 */
using System.Globalization;
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// The checks only read the tree and append to S57Tree.Errors, so an earlier failure never
    /// stops a later check.
    /// </summary>
    public class InvalidSubfileldAnalizer : DocumentAnalizer
    {
        public InvalidSubfileldAnalizer(S57Tree s57Tree)
            : base(s57Tree)
        {
        }

        /// <summary>
        /// Returns true even when entries were added; the only result is what lands in
        /// S57Tree.Errors.
        /// </summary>
        public override bool Analize()
        {

            CheckNOCR();
            CheckSTED();
            CheckCOUN();
            CheckFridSubfields();
            CheckVridSubfields();

            return true;
        }

        private void CheckNOCR()
        {
            // A missing DSSI record is skipped rather than reported.
            if (this.S57Tree.DSSI == null)
                return;

            if (this.S57Tree.DSSI.NOCR == 0)
                return;

            // The entry takes RCNM and RCID from the DSID record, not from DSSI, so it points at
            // the dataset identification record.
            this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
            {
                RCNM = this.S57Tree.DSID.RCNM,
                RCID = this.S57Tree.DSID.RCID,
                Value = this.S57Tree.DSSI.NOCR.ToString(),
                ExpectedValue = "0",
                SubFieldName = "DSSI/NOCR",
                isSpecialGroup = true,
                SpecialGroup = Errors.Group.Dataset_Entries
            });
        }

        private void CheckCOUN()
        {
            if (this.S57Tree.DSPM == null)
                return;

            // COUN is cast to int so the message shows the number; any value but 1 is reported,
            // e.g. 2 gives Value "2" and ExpectedValue "1".
            var v = (int)this.S57Tree.DSPM.COUN;

            if (v == 1)
                return;

            this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
            {
                RCNM = this.S57Tree.DSPM.RCNM,
                RCID = this.S57Tree.DSPM.RCID,
                Value = v.ToString(),
                ExpectedValue = "1",
                SubFieldName = "DSPM/COUN",
                isSpecialGroup = true,
                SpecialGroup = Errors.Group.Dataset_Entries
            });
        }

        private void CheckSTED()
        {
            if (this.S57Tree.DSID == null)
                return;

            // This is an exact string match, so "3.1", "03.10" or " 03.1" all fail and are
            // reported.
            if (this.S57Tree.DSID.STED == "03.1")
                return;

            this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
            {
                RCNM = this.S57Tree.DSID.RCNM,
                RCID = this.S57Tree.DSID.RCID,
                Value = "\"" + this.S57Tree.DSID.STED + "\"",
                ExpectedValue = "\"03.1\"",
                SubFieldName = "DSID/STED",
                isSpecialGroup = true,
                SpecialGroup = Errors.Group.Dataset_Entries
            });


            //Special Error
            double stedValue;
            // Only values other than "03.1" reach this point; for example "03.0" fails the exact
            // match but parses and formats back to "03.0", so it gets only the first entry.
            bool stedParsed = Double.TryParse(this.S57Tree.DSID.STED, NumberStyles.Float, CultureInfo.InvariantCulture, out stedValue);
            // Reports a second, message-only error when STED does not round-trip through the
            // "00.0" format. For example "3.1" parses to 3.1 and formats as "03.1", so it gets
            // this extra error. The parse above uses the invariant culture, and a value that does
            // not parse as a number also gets this extra error.
            if (!stedParsed || this.S57Tree.DSID.STED != stedValue.ToString("00.0", CultureInfo.InvariantCulture))
            {
                // This entry sets no RCNM, RCID or SubFieldName; the record is named inside the
                // message text, with RCNM printed as its integer value.
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield DSID/STED.", (int)this.S57Tree.DSID.RCNM, this.S57Tree.DSID.RCID, this.S57Tree.DSID.STED),
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });
            }
        }



        private void CheckFridSubfields()
        {
            // Each FRID is checked on its own, and one record can add several entries: one per bad
            // subfield, plus the second entries described below.
            foreach (var fRID in this.S57Tree.FRIDS.Values)
            {
                //PRIM domain
                var primValue = (int)fRID.PRIM;
                // Enum.IsDefined on the int value passes only values that have a named PRIM
                // member; this entry has no special group.
                if (!Enum.IsDefined(typeof(PRIM), primValue))
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        RCNM = fRID.NAME.RCNM,
                        RCID = fRID.NAME.RCID,
                        Value = primValue.ToString(),
                        ExpectedValue = "one of 1, 2, 3 or 255",
                        SubFieldName = "FRID/PRIM",
                    });


                var objIntValue = fRID.OBJL;
                // Any OBJL without a named S57ObjectType member is reported, except 21485, which
                // is let through explicitly.
                if (!Enum.IsDefined(typeof(S57Lib.S57Objects.S57ObjectType), objIntValue) && objIntValue != 21485)
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FRID/OBJL.", (int)fRID.NAME.RCNM, fRID.NAME.RCID, objIntValue),
                        FRID = fRID
                    });


                //GRUP
                if (fRID.GRUP != 1 && fRID.GRUP != 2 && fRID.GRUP != 255)
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        RCNM = fRID.NAME.RCNM,
                        RCID = fRID.NAME.RCID,
                        Value = fRID.GRUP.ToString(),
                        ExpectedValue = "one of 1 or 2",
                        SubFieldName = "FRID/GRUP",
                        isSpecialGroup = true,
                        SpecialGroup = Errors.Group.Dataset_Entries
                    });

                //FRID RUIN
                var ruinValue = (int)fRID.RUIN;
                // A RUIN other than 1 adds two entries with the same fields: the grouped
                // Dataset_Entries one, and a second with no group that carries the FRID.
                if (ruinValue != 1)
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        RCNM = fRID.NAME.RCNM,
                        RCID = fRID.NAME.RCID,
                        Value = ruinValue.ToString(),
                        ExpectedValue = "1",
                        SubFieldName = "FRID/RUIN",
                        isSpecialGroup = true,
                        SpecialGroup = Errors.Group.Dataset_Entries

                    });
                    //Special RUIN error
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        RCNM = fRID.NAME.RCNM,
                        RCID = fRID.NAME.RCID,
                        Value = ruinValue.ToString(),
                        ExpectedValue = "1",
                        SubFieldName = "FRID/RUIN",
                        FRID = fRID
                    });
                }

                //Check sublfileds from FSPT
                if (fRID.FSPTS != null)
                {
                    // Each pointer is checked together with its owning FRID, so every report names
                    // the feature record, not the record the pointer targets.
                    foreach (var fSPT in fRID.FSPTS)
                    {
                        CheckFSPTSubfields(fSPT, fRID);
                    }
                }

            }
        }

        /// <summary>
        /// Reports for MASK, USAG and ORNT all use the parent FRID's name; MASK and USAG are
        /// checked before ORNT can return early.
        /// </summary>
        private void CheckFSPTSubfields(FSPT fSPT, FRID fRID)
        {
            var maskValue = (int)fSPT.MASK;
            // An undefined MASK always gets the grouped entry; the message entry with the FRID
            // attached is added as well only when the feature's OBJL is 129.
            if (!Enum.IsDefined(typeof(MASK), maskValue))
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    RCNM = fRID.NAME.RCNM,
                    RCID = fRID.NAME.RCID,
                    Value = maskValue.ToString(),
                    ExpectedValue = "one of 1, 2 or 255",
                    SubFieldName = "FSPT/MASK",
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });

                if (fRID.OBJL == 129)
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/MASK.", (int)fRID.NAME.RCNM, fRID.NAME.RCID, maskValue),
                        FRID = fRID
                    });
                }
            }

            var usagValue = (int)fSPT.USAG;
            // USAG follows the same two-step pattern as MASK: a grouped entry always, and a
            // message entry too for OBJL 129.
            if (!Enum.IsDefined(typeof(USAG), usagValue))
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    RCNM = fRID.NAME.RCNM,
                    RCID = fRID.NAME.RCID,
                    Value = usagValue.ToString(),
                    ExpectedValue = "one of 1, 2, 3 or 255",
                    SubFieldName = "FSPT/USAG",
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });
                if (fRID.OBJL == 129)
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/USAG.", (int)fRID.NAME.RCNM, fRID.NAME.RCID, usagValue),
                        FRID = fRID
                    });
                }

            }

            var ornatValue = (int)fSPT.ORNT;
            //For ORNT enum is ORNT.N = 255. Check only validations in int type
            if (fSPT.ORNT == ORNT.N && (fRID.PRIM == PRIM.L || fRID.PRIM == PRIM.A))
            {
                // For line and area features, ORNT N is itself reported through a message entry,
                // and the return then ends the checks for this pointer.
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/ORNT.", (int)fRID.NAME.RCNM, fRID.NAME.RCID, ornatValue),
                    FRID = fRID
                });

                return;
            }
            // For other primitives, N is accepted; only values with no named ORNT member are
            // reported, again with a second entry for OBJL 129.
            if (!Enum.IsDefined(typeof(ORNT), ornatValue))
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    RCNM = fRID.NAME.RCNM,
                    RCID = fRID.NAME.RCID,
                    Value = ornatValue.ToString(),
                    ExpectedValue = "one of 1, 2 or 255",
                    SubFieldName = "FSPT/ORNT",
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });

                if (fRID.OBJL == 129)
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                    {
                        SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield FSPT/ORNT.", (int)fRID.NAME.RCNM, fRID.NAME.RCID, ornatValue),
                        FRID = fRID
                    });
                }

            }
        }

        private void CheckVridSubfields()
        {
            // The meridian test is worked out once, before the loop, because its result does not
            // depend on the vector record.
            var isValidMeridian = CheckMeridian();

            foreach (var item in this.S57Tree.VRIDS.Values)
            {
                // Only records whose RCNM is VI, VC or VE are checked; every other vector record
                // kind is skipped entirely.
                if (item.RCNM == RCNM.VI || item.RCNM == RCNM.VC || item.RCNM == RCNM.VE)
                {
                    //Check RUIN
                    var ruinValue = (int)item.RUIN;
                    // RUIN is handled as for features: a grouped entry, plus a second entry that
                    // carries the VRID.
                    if (ruinValue != 1)
                    {
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                        {
                            RCNM = item.NAME.RCNM,
                            RCID = item.NAME.RCID,
                            Value = ruinValue.ToString(),
                            ExpectedValue = "1",
                            SubFieldName = "VRID/RUIN",
                            isSpecialGroup = true,
                            SpecialGroup = Errors.Group.Dataset_Entries
                        });
                        //Special RUIN error
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                        {
                            RCNM = item.NAME.RCNM,
                            RCID = item.NAME.RCID,
                            Value = ruinValue.ToString(),
                            ExpectedValue = "1",
                            SubFieldName = "VRID/RUIN",
                            VRID = item
                        });
                    }

                    //Check VRPT subfields
                    if (item.VRPTS != null)
                    {
                        foreach (var vrpt in item.VRPTS)
                        {
                            // Each VRPT is checked against its owning VRID, whose name keys the
                            // reports.
                            CheckVRPTSubfields(vrpt, item);
                        }
                    }

                    // When CheckMeridian returned true, the XCOO range check is skipped for every
                    // record, though the RUIN and VRPT checks above have already run.
                    if (isValidMeridian)
                        continue;

                    //Check SG2D, SG3D subfields
                    int k = 0;
                    // A set is used, so equal raw values from several points are reported once per
                    // record; k numbers the entries 1, 2, … in ascending order and restarts for
                    // each record.
                    var sg2dOutside180 = new HashSet<int>();

                    if (item.SG2DS != null)
                    {
                        foreach (var sg2d in item.SG2DS)
                        {

                            // Exactly ±180 passes. The reported value is turned back into the
                            // stored integer by multiplying by COMF and rounding, e.g. XCOO 180.5
                            // with COMF 10000000 gives 1805000000.
                            if (sg2d.XCOO < -180 || sg2d.XCOO > 180)
                                sg2dOutside180.Add((int)Math.Round(sg2d.XCOO * this.S57Tree.DSPM.COMF));

                        }
                    }
                    if (item.SG3DS != null)
                    {
                        foreach (var sg3d in item.SG3DS)
                        {

                            // SG3D points go into the same set, so a value found in both lists is
                            // reported once, under the SG2D/XCOO label.
                            if (sg3d.XCOO < -180 || sg3d.XCOO > 180)
                                sg2dOutside180.Add((int)Math.Round(sg3d.XCOO * this.S57Tree.DSPM.COMF));

                        }
                    }


                    if (sg2dOutside180.Any())
                    {
                        // Sorting makes the message order and OrderInt independent of the order
                        // the points are stored in.
                        foreach (var sg2d in sg2dOutside180.OrderBy(v => v))
                        {
                            k++;

                            this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                            {
                                SpecialXMLMessage = String.Format("RCNM: {0}, RCID: {1}. Value {2} is invalid for subfield SG2D/XCOO.", (int)item.NAME.RCNM, item.NAME.RCID, sg2d),
                                VRID = item,
                                OrderInt = k
                            }
                            );
                        }
                    }
                }

            }
        }

        /// <summary>
        /// MASK, USAG and ORNT of a vector pointer are each required to be N (255), and each other
        /// value gets its own grouped entry. The method returns true only when ORNT was not N.
        /// </summary>
        private bool CheckVRPTSubfields(VRPT vRPT, VRID vRID)
        {
            var vrptMaskInt = (int)vRPT.MASK;
            if (vRPT.MASK != MASK.N) // 255
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    RCNM = vRID.NAME.RCNM,
                    RCID = vRID.NAME.RCID,
                    Value = vrptMaskInt.ToString(),
                    ExpectedValue = "255",
                    SubFieldName = "VRPT/MASK",
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });
            }


            var vrptUsagInt = (int)vRPT.USAG;
            if (vRPT.USAG != USAG.N) //255
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    RCNM = vRID.NAME.RCNM,
                    RCID = vRID.NAME.RCID,
                    Value = vrptUsagInt.ToString(),
                    ExpectedValue = "255",
                    SubFieldName = "VRPT/USAG",
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });


            }

            var vrptOrnatInt = (int)vRPT.ORNT;
            if (vRPT.ORNT != ORNT.N) //255
            {
                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidSubfieldValue()
                {
                    RCNM = vRID.NAME.RCNM,
                    RCID = vRID.NAME.RCID,
                    Value = vrptOrnatInt.ToString(),
                    ExpectedValue = "255",
                    SubFieldName = "VRPT/ORNT",
                    isSpecialGroup = true,
                    SpecialGroup = Errors.Group.Dataset_Entries
                });


                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when a valid CATCOV 1 coverage lies inside valid M_NSYS features whose
        /// MARSYS is neither A nor B, and a spatial record of that coverage meets the 180° line in
        /// a point.
        /// </summary>
        private bool CheckMeridian()
        {
            // Only M_COVR features with a valid geometry and CATCOV equal to 1 are tested.
            var c = this.S57Tree.S57Objects.OfType<M_COVR>().Where(s => s.FRID.Geometry?.IsValid == true).Where(s => s.CATCOV == 1).ToList();

            if (c.Any())
            {
                // A segment along longitude 180 from latitude -90 to 90, used as the meridian that
                // spatial records are intersected with.
                LineString ls = new LineString(
                                            new Coordinate[]
                                                {
                                   new Coordinate(180, -90),
                                            new Coordinate(180, 90)
                                                });

                // For each coverage, the M_NSYS features with valid geometry that cover it are
                // gathered.
                foreach (var cover in c)
                {
                    //MAR_A or MAR_B
                    var nsysRel = this.S57Tree.S57Objects
                                .Where(m => m is M_NSYS &&
                                m.FRID.Geometry?.IsValid == true &&
                                m.FRID.Geometry.Covers(cover.FRID.Geometry))
                                .Select(m => m as M_NSYS);

                    if (nsysRel.Any())
                    {
                        // The coverage is skipped when any covering M_NSYS has no MARSYS;
                        // otherwise only the first one's MARSYS decides.
                        if (!nsysRel.Where(mn => mn.MARSYS.HasValue == false).Any())
                            {                            
                            //relation find
                            var marsys = nsysRel.First().MARSYS;
                            //Marsys not A or B
                            if (marsys != (int)Marsys.A && marsys != (int)Marsys.B)
                            {
                                //proceed to spatial test
                                foreach (var fspt in cover.FRID.FSPTS)
                                {
                                    // Each FSPT is matched to a VRID by RCID and RCNM; a pointer
                                    // with no match, or one whose geometry is invalid, is skipped.
                                    var vrid = this.S57Tree.VRIDS.Values.Where(v => v.NAME.RCID == fspt.NAME.RCID && v.NAME.RCNM == fspt.NAME.RCNM).FirstOrDefault();
                                    if (vrid == null || vrid.Geometry?.IsValid != true)
                                        continue;

                                    // An edge that touches or crosses the meridian gives a Point
                                    // part, while an edge running along it gives a LineString
                                    // part, which does not count.
                                    var intersection = vrid.Geometry.Intersection(ls);
                                    if (!intersection.IsEmpty && intersection.NumGeometries > 0)
                                    {
                                        for (int i = 0; i < intersection.NumGeometries; i++)
                                        {
                                            var intObject = intersection.GetGeometryN(i);
                                            if (intObject != null)
                                            {
                                                if (intObject is NetTopologySuite.Geometries.Point)
                                                {
                                                    // The first point found ends the whole search, so
                                                    // the remaining coverages are not examined.
                                                    return true; //Meridian found, exit here
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }                        

                    }

                }



            }

            return false;
        }

        /// <summary>
        /// CheckMeridian compares MARSYS with the int values of A and B.
        /// </summary>
        private enum Marsys
        {
            /// <summary>MAR_A</summary>
            A = 1,
            /// <summary>MAR_B</summary>
            B = 2,
            /// <summary>NO_SYSTEM</summary>
            NoSystem = 9,
            /// <summary>Not MAR_A or MAR_B</summary>
            OtherSystem = 10
        }
    }
}
