using S57Lib.Errors;
using S57Lib.Points;
using S57Lib.Object;
using S57Lib.S57Objects;
using S57Lib.XmlGeometry;
using S57Lib.Object.Spatial;
using Error = S57Lib.Errors.Error;
using S57Lib.Object.Feature;
using NetTopologySuite.Geometries;

namespace S57Lib.S57CheckedAttribute.SOUNDG
{
    using S57Lib.S57Objects;
    /// <summary>
    /// Checks that the EXPSOU attibute of Soundings has a valid value
    /// based on the depths of the sounding and the DEPARE or DRGARE
    /// areas containing tham
    /// </summary>
    public class SoundgDepthCheckedListAttribute : S57ObjectCheckedListAttribute
    {
        /// <summary>
        /// Runs each sounding rule against this SOUNDG and returns one error per rule whose depth
        /// condition matches at least one of its sounding points. Returns null rather than an empty
        /// list when nothing is found, and also when the geometry is invalid.
        /// </summary>
        internal override List<Error> Check(S57Object s57Object)
        {
            List<Error> errs = new List<Error>();

            // Get the name from the fileInfo property in the S57Tree object
            string fileName = s57Object.FRID.S57Tree.fileInfo?.Name;
            if (!string.IsNullOrEmpty(fileName)) fileName = fileName.Split('.')[0];

            // The caller must pass a SOUNDG; any other S57Object makes this cast throw
            // InvalidCastException.
            S57Objects.SOUNDG soundg = (S57Objects.SOUNDG)s57Object;

            // A missing geometry gives null here, and the comparison with true treats that the
            // same as an invalid one, so both skip every rule.
            if (!(soundg.FRID.Geometry?.IsValid == true)) return null;

            // The rules run in this order, which is also the order of the errors in the returned
            // list.
            var errorCheckes = new List<string>
            {
                "1768",     // EXPSOU not = 3 and sounding depths do not correspond to DEPARE attributes
                "1769",     // EXPSOU not = 3 and sounding depths do not correspond to DRGARE attributes
                "1770a",     // If the depth is <= the value of DEPARE.DVRAL2, EXPSOU shall = 1, 2 or 3
                "1770b",     // If the depth is <= the value of DRGARE.DVRAL2, EXPSOU shall = 1,  2 or 3
                "1770c"     // EXPSOU shall = 1 or 2 when the soundgs are outside a danger area
            };

            foreach (var test in errorCheckes)
            {
                // Rules 1768 and 1769 apply only when EXPSOU is not 3.
                if ((test == "1768" || test == "1769") && soundg.EXPSOU == 3) continue;
                // The 1770 rules apply only when EXPSOU is 3, so for any one sounding the two
                // groups never both run.
                if ((test == "1770a" || test == "1770b" || test == "1770c") && soundg.EXPSOU != 3) continue;

                // These lists are rebuilt for each rule, so related objects found by one rule
                // never leak into another rule's error.
                List<S57Object> rels = new List<S57Object>();
                List<VRID> vRIDs = new List<VRID>();
                List<Error.XmlRelatedObject> xmlRelatedObjects = new List<Error.XmlRelatedObject>();
                List<Error.XmlRelatedObject> swappedFeatures = new List<Error.XmlRelatedObject>();
                IEnumerable<SoundgPoint> soundgPoints = null;

                // Each case selects from every sounding point in the tree, keeps only this
                // sounding's points, and then applies the depth test against the area recorded in
                // DRVAL.
                switch (test)
                {
                    case "1768":    // EXPSOU not = 3 and sounding depths do not correspond to DEPARE attributes
                        // For example, a point with Z 4.5 inside a DEPARE with DRVAL1 5 matches. A
                        // DEPARE or DRGARE with no DRVAL1 never matches.
                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check

                            {
                                if (sp.DRVAL is DEPARE des && des.DRVAL1 != null && sp.Coordinate.Z <= des.DRVAL1) // the depth is less or equal then the depare
                                {
                                    return true;
                                }
                                if (sp.DRVAL is DRGARE dre && dre.DRVAL1 != null && sp.Coordinate.Z <= dre.DRVAL1) // The depth is less or equal then the drgare
                                {
                                    return true;
                                }
                                return false;
                            }
                            return false;
                        });
                        break;
                    case "1768a":    // EXPSOU not = 3 and sounding depths equal the value of the DEPARE.DRVAL1 attribute
                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check

                            {
                                if (sp.DRVAL is DEPARE des)
                                {
                                    if (des.DEPAREType != DEPAREType.IsolatedShallow && des.DRVAL1 != null && sp.Coordinate.Z == des.DRVAL1) // the depth equals the depare
                                    {
                                        return true;
                                    }
                                }
                                return false;
                            }
                            return false;
                        });
                        break;
                    case "1768b":     // EXPSOU not = 3 and sounding depths are less than the value of the DEPARE.DRVAL1 attribute
                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check

                            {
                                if (sp.DRVAL is DEPARE des && des.DRVAL1 != null && sp.Coordinate.Z < des.DRVAL1) // the depth is less then the depare
                                {
                                    return true;
                                }
                                if (sp.DRVAL is DRGARE dre && dre.DRVAL1 != null && sp.Coordinate.Z <= dre.DRVAL1) // The depth is less or equal then the drgare
                                {
                                    return true;
                                }
                                return false;
                            }
                            return false;
                        });
                        break;
                    case "1769":    // EXPSOU not = 3 and sounding depths do not correspond to DRGARE attributes
                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check

                            {
                                // For example, Z 12 against DRVAL2 10 matches. The comparison is
                                // strict, so Z equal to DRVAL2 does not match.
                                if (sp.DRVAL is DEPARE des && des.DRVAL2 != null && sp.Coordinate.Z > des.DRVAL2) // the depth is more then the depare
                                {
                                    return true;
                                }
                                if (sp.DRVAL is DRGARE dre && dre.DRVAL2 != null && sp.Coordinate.Z > dre.DRVAL2) // The depth is more then the drgare
                                {
                                    return true;
                                }
                                return false;
                            }
                            return false;
                        });
                        break;
                    case "1770a": // If the depth is <= the value of DEPARE.DVRAL2, EXPSOU shall = 1, 2 or 3
                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check
                            {
                                // Inclusive bound, so Z equal to DRVAL2 matches, as does any
                                // shallower value.
                                if (sp.DRVAL is DEPARE des && des.DRVAL2 != null && sp.Coordinate.Z <= des.DRVAL2) // the depth is less or equal then the depare
                                {
                                    return true;
                                }
                                return false;
                            }
                            return false;
                        });
                        break;
                    case "1770b": // If the depth is <= the value of DRGARE.DVRAL2, EXPSOU shall = 1, 2 or 3

                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check

                            {
                                if (sp.DRVAL is DRGARE dre && dre.DRVAL2 != null && sp.Coordinate.Z < dre.DRVAL2) // The depth is less then the drgare
                                {
                                    return true;
                                }
                                return false;
                            }
                            return false;
                        });

                        break;
                    case "1770c": // EXPSOU shall = 1 or 2 when the soundgs are outside a danger area

                        // Only a DRGARE that has DRVAL1 but no DRVAL2 can match; Z must be
                        // strictly less than DRVAL1.
                        soundgPoints = s57Object.FRID.S57Tree.SoundgPoints.Where(sp =>
                        {
                            if (sp.SOUNDG == soundg) // Make sure the sounding point is the point check

                                if (sp.DRVAL is DRGARE dre)
                                {
                                    // For example, Z 2 against DRVAL1 3 with no DRVAL2 matches.
                                    if (dre.DRVAL1 != null && sp.Coordinate.Z < dre.DRVAL1 && dre.DRVAL2 == null) // The depth is less then the drgare
                                    {
                                        return true;
                                    }
                                }
                            return false;
                        });

                        break;
                    default:
                        break;
                }






                // soundgPoints is a deferred query, so it is evaluated again at every enumeration
                // below. An empty result adds no related objects, and then no error is raised.
                if (soundgPoints != null)
                {
                    // Prepare the XML SRID relared objects
                    foreach (var x in soundgPoints.Select(sp => new Error.XmlRelatedObject { MainObject = soundg, EncObjType = sp.DRVAL.FRID.NAME.RCNM.ToString(), EncObjId = sp.DRVAL.FRID.NAME.RCID.ToString("D10"), S57ClassToken = sp.DRVAL.ClassName(), S57ClassDescription = sp.DRVAL.Description }).OrderBy(s => s.EncObjId))
                    {
                        // Several points can fall in the same area, so only one related object is
                        // kept per area record id.
                        if (!xmlRelatedObjects.Select(r => r.EncObjId).Contains(x.EncObjId)) xmlRelatedObjects.Add(x);
                    }

                    // One entry per point that has an Index, identifying the vertex inside the
                    // spatial record. For example, RCID 42 and Index 3 give "0000000042<3>",
                    // because D10 pads the id to ten digits.
                    swappedFeatures = soundgPoints.Where(sp => sp.Index != null).Select(sp => new Error.XmlRelatedObject { MainObject = soundg, Coordinate = sp.Coordinate, EncObjType = "VI", EncObjId = string.Format("{0:D10}<{1}>", soundg.FRID.FSPTS.FirstOrDefault()?.NAME?.RCID, sp.Index) }).Distinct().OrderBy(s => s.MainObject.FRID.NAME).ToList();

                    // An error is raised only when some area was related; per-point entries alone
                    // never raise it.
                    if (rels.Any() || xmlRelatedObjects.Any())
                    {
                        // Keeps area entries sorted by their zero-padded id, so text order equals
                        // numeric order.
                        xmlRelatedObjects = xmlRelatedObjects.Distinct().OrderBy(x => x.EncObjId).ToList();
                        // Point entries are appended after the areas, so areas always come first
                        // in the error.
                        xmlRelatedObjects.AddRange(swappedFeatures);

                        // Prepare the errors
                        switch (test)
                        {
                            case "1768":    // EXPSOU not = 3 and sounding depths do not correspond to DEPARE attributes
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgLessEqDrval1
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            case "1768a":    // EXPSOU not = 3 and sounding depths equal the value of the DEPARE.DRVAL1 attribute
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgEqDrval1
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            case "1768b":    //EXPSOU not = 3 and sounding depths are less than the value of the DEPARE.DRVAL1 attribute
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgLessDrval1
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            case "1769":    // EXPSOU not = 3 and sounding depths do not correspond to DRGARE attributes
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgGreaterDrval2
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            case "1770a":   // If the depth is <= the value of DEPARE.DVRAL2, EXPSOU shall = 1, 2 or 3
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgExpsou3Depare
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            case "1770b":   // If the depth is <= the value of DRGARE.DVRAL2, EXPSOU shall = 1,  2 or 3
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgExpsou3DrgareDrval2
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            case "1770c":   // EXPSOU shall = 1 or 2 when the soundgs are outside a danger area
                                {
                                    errs.Add(new S57ObjectError.SOUNDG.SoundgExpsou3DrgareDrval1
                                    {
                                        S57Object = soundg,
                                        RelatedObjects = rels.OrderBy(r => r.FRID.NAME).ToList(),
                                        VRIDRelatedObjects = vRIDs,
                                        XmlRelatedObjects = xmlRelatedObjects
                                    });
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
            }
            // Null signals that no rule matched; callers get either null or a non-empty list.
            return errs.Count == 0 ? null : errs;
        }
    }
}
