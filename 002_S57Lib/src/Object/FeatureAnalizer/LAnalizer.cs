/*
 * Checks line features: each pointer must be an edge with a valid mask, a valid orientation and no
 * ring usage, and no edge may be referenced twice. The line geometry is assembled by joining the
 * edges' coordinate sequences in pointer order and is stored on the record. Both checks index
 * VRIDS and iterate FSPTS directly, relying on the base Analize having confirmed that the pointers
 * exist and resolve.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.FeatureError;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureAnalizer
{
    public class LAnalizer : FRIDAnalizer
    {
        public LAnalizer(FRID fRID) : base(fRID)
        {
        }
        #region Feature's related objects validation
        public override bool CheckFsptsFeatures()
        {
            var result = true;
            // FSPTS is non-null here, because Analize returns before this call when it is null.
            foreach (var fSPT in fRID.FSPTS)
            {
                // Each error type is added once per distinct bad value: two pointers with the same
                // invalid MASK yield one LineFeatureMASK error, since the lookup scans errors
                // already in the record.
                if (!this.CheckMASK(fSPT) && (fRID.Errors.OfType<LineFeatureMASK>().Where(e => e.FSPT.MASK == fSPT.MASK).ToList().Count() == 0))
                    fRID.Errors.Add(new LineFeatureMASK(fSPT) { FRID = fRID, SpecialTitle = "InvalidMASKFeatureLine" });

                if (!this.CheckORNT(fSPT) && fRID.Errors.OfType<LineFeatureORNT>().Where(e => e.FSPT.ORNT == fSPT.ORNT).ToList().Count() == 0)
                    fRID.Errors.Add(new LineFeatureORNT(fSPT) { FRID = fRID, SpecialTitle = "InvalidORNTFeatureLine" });

                if (!this.CheckUSAG(fSPT) && fRID.Errors.OfType<LineFeatureUSAG>().Where(e => e.FSPT.USAG == fSPT.USAG).ToList().Count() == 0)
                    fRID.Errors.Add(new LineFeatureUSAG(fSPT)
                    { FRID = fRID, SpecialTitle = "InvalidUSAGFeatureLine" });
                // A pointer to anything other than an edge fails the check without an error entry
                // of its own.
                if (fSPT.NAME.RCNM != RCNM.VE) result = false;
            }
            // Duplicated edges are resolved to their records for the error, which ends the check
            // with false.
            var dublicatesNames = GetFSTPSDublicates(RCNM.VE);
            if (dublicatesNames.Count > 0)
            {
                fRID.Errors.Add(new CurveRefMoreThanOnce { FRID = fRID, VRIDRelatedObjects = GetVRIDS(dublicatesNames) });
                return false;
            }
            return result;
        }
        #endregion
        #region Geometry validation
        public override bool CheckGeometry()
        {
            // все вектора обязательно существуют
            Coordinate[] res = null;
            bool result = true;
            foreach (var fspt in fRID.FSPTS)
            {
                // The indexer cannot miss here, because every pointer name was found in VRIDS
                // before this runs.
                var curve = fRID.S57Tree.VRIDS[fspt.NAME];
                if (curve.Geometry is LineString curveGeom)
                {
                    Coordinate[] coords = curveGeom.Coordinates;
                    if (res == null)
                    {
                        res = new Coordinate[coords.Length];
                        Array.Copy(coords, res, coords.Length);
                        if (fspt.ORNT == ORNT.R) Array.Reverse(res);
                    }
                    else
                    {
                        // The first edge is copied whole; each later edge drops the point it
                        // shares with the previous end. Example: res [a,b,c] and a reversed edge
                        // [e,d,c]: [e,d] is copied and reversed to [d,e], giving [a,b,c,d,e]. A
                        // later edge with another orientation adds nothing.
                        if (fspt.ORNT == ORNT.F)
                        {
                            int i = res.Length;
                            Array.Resize(ref res, res.Length + coords.Length - 1);
                            Array.Copy(coords, 1, res, i, coords.Length - 1);
                        }
                        else if (fspt.ORNT == ORNT.R)
                        {
                            int i = res.Length;
                            Array.Resize(ref res, res.Length + coords.Length - 1);
                            Array.Copy(coords, 0, res, i, coords.Length - 1);
                            Array.Reverse(res, i, coords.Length - 1);
                        }
                    }
                }
                else
                {
                    // Any edge without line geometry aborts the build and leaves fRID.Geometry
                    // unchanged.
                    return false;
                }
            }

            if (!result)
                return result;
            // res stays null only when there are no pointers, so an empty record gets no geometry.
            if (res != null)
            {
                fRID.Geometry = new LineString(res);
                return true;
            }
            return false;
        }
        #endregion
        #region FSPT's validation
        public override bool CheckMASK(FSPT fSPT)
        {
            return (fSPT.MASK == MASK.M || fSPT.MASK == MASK.S || fSPT.MASK == MASK.N);
        }

        public override bool CheckORNT(FSPT fSPT)
        {
            return (fSPT.ORNT == ORNT.F || fSPT.ORNT == ORNT.R);
        }

        public override bool CheckUSAG(FSPT fSPT)
        {
            return (fSPT.USAG == USAG.N);
        }
        #endregion //FSPT's validation
    }
}
