/*
 * Checks the record version RVER of vector and feature records against the dataset's update number
 * UPDN. UPDN must parse as an integer and EDTN as an en-US number, otherwise nothing is checked.
 * Vector records of types VI, VC and VE, and every feature record, are examined. A version below 1
 * is always reported, and when UPDN is 0 each record must carry version 1.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using System.Collections.Concurrent;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidRVER : DocumentAnalizer
    {
        public InvalidRVER(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSID == null)
                return true;

            // A UPDN that is not an integer skips the whole check, since every rule below depends
            // on it.
            if (!int.TryParse(S57Tree.DSID.UPDN, out int valUpdatedBy))
                return true;

            if (!double.TryParse(S57Tree.DSID.EDTN, System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.GetCultureInfo("en-US"), out double valIssueNum))
                return true;

            foreach (var vrid in S57Tree.VRIDS.Values)
            {
                if (
                    vrid.RCNM == Object.RCNM.VI ||
                    vrid.RCNM == Object.RCNM.VC ||
                    vrid.RCNM == Object.RCNM.VE)
                {
                    // invalid value
                    if (vrid.RVER < 1)
                    {
                        // With UPDN 0, a version below 1 gets two errors, one stating Expected 1
                        // and one generic; with UPDN 3 and RVER 0, only the generic error below is
                        // added.
                        if (valUpdatedBy == 0)
                        {
                            S57Tree.Errors.Add(new S57DocumentError.InvalidRVER() 
                            { 
                                VRID = vrid, 
                                SpecialXmlMessage = $"RCNM: {(int)vrid.RCNM}, RCID: {vrid.RCID}. Value {vrid.RVER} is invalid for subfield VRID/RVER. Expected {valUpdatedBy + 1}." 
                            });
                        }

                        S57Tree.Errors.Add(new S57DocumentError.InvalidRVER()
                        {
                            VRID = vrid,
                            SpecialXmlMessage = $"RCNM: {(int)vrid.RCNM}, RCID: {vrid.RCID}. Value {vrid.RVER} is invalid for subfield VRID/RVER."
                        });
                    }
                    // checking if there is a valid version
                    else if (valUpdatedBy == 0 &&  vrid.RVER != 1) // 0 => valUpdatedBy == 0
                    {
                        // wrong file data, must be 1
                        S57Tree.Errors.Add(new S57DocumentError.InvalidRVER()
                        {
                            VRID = vrid,                            
                            SpecialXmlMessage = $"RCNM: {(int)vrid.RCNM}, RCID: {vrid.RCID}. Value {vrid.RVER} is invalid for subfield VRID/RVER. Expected {valUpdatedBy + 1}."
                        });
                    }
                }
            }

            // Feature records follow the same rules as the vector records above, but no RCNM
            // filter is applied, so every FRID is checked.
            foreach(var frid in S57Tree.FRIDS.Values)
            {
                if (frid.RVER < 1)
                {
                    // invalid value
                    if (valUpdatedBy == 0)
                    {
                        S57Tree.Errors.Add(new S57DocumentError.InvalidRVER()
                        {
                            FRID = frid,
                            SpecialXmlMessage = $"RCNM: {(int)frid.RCNM}, RCID: {frid.RCID}. Value {frid.RVER} is invalid for subfield FRID/RVER. Expected {valUpdatedBy + 1}."
                        });
                    }

                    S57Tree.Errors.Add(new S57DocumentError.InvalidRVER()
                    {
                        FRID = frid,
                        SpecialXmlMessage = $"RCNM: {(int)frid.RCNM}, RCID: {frid.RCID}. Value {frid.RVER} is invalid for subfield FRID/RVER."
                    });
                }
                else if (valUpdatedBy == 0 && frid.RVER != 1)// 0 => valUpdatedBy == 0
                {
                    S57Tree.Errors.Add(new S57DocumentError.InvalidRVER()
                    {
                        FRID = frid,
                        SpecialXmlMessage = $"RCNM: {(int)frid.RCNM}, RCID: {frid.RCID}. Value {frid.RVER} is invalid for subfield FRID/RVER. Expected {valUpdatedBy + 1}."
                    });
                }
            }

            return true;
        }
    }
}
