
/*
 * Validates point features: it checks a FRID's spatial pointers and then takes its geometry from
 * the single referenced vector record. CheckFsptsFeatures appends errors to fRID.Errors and
 * returns whether the references are usable. CheckGeometry then copies a point geometry onto the
 * feature. For point pointers, MASK, ORNT and USAG must each equal N, and features with OBJL 129
 * skip those three checks.
 */
namespace S57Lib.Object.FeatureAnalizer
{
    public class PAnalizer : FRIDAnalizer
    {
        public PAnalizer(Object.Feature.FRID fRID):base(fRID)
        {
            // Point:
            //FSPTS -> 1 vector
        }

        /// <summary>
        /// More than one pointer adds three errors and gives false, but the loop still examines
        /// every pointer. An empty list adds nothing and returns true, after which CheckGeometry
        /// returns false.
        /// </summary>
        public override bool CheckFsptsFeatures()
        {
            bool refOK = true;
            if (fRID.FSPTS.Count > 1)
            {
                fRID.Errors.Add(new Object.FeatureError.Point.PointFeatRefMultVec() { FRID = fRID });
                fRID.Errors.Add(new Object.FeatureError.NoFeatureGeom() { FRID = fRID });
                fRID.Errors.Add(new S57DocumentError.EmptyRef.ImportError() { FRID = fRID, SpecialXmlMessage = $"RCNM: {(int)fRID.RCNM}, RCID: {fRID.RCID}. Illegal reference count. " +
                    $"Field: FSPT. Invalid value: {fRID.FSPTS.Count}. Expected: 1." });
                refOK = false;
            }
            //it's appropriate, because we can also handle breaking official standard

            foreach (var item in fRID.FSPTS) //i think it must be only 1 element
            {
                if (fRID.OBJL == 129) //SOUNDG
                {
                    // For OBJL 129, a pointer to an unknown vector record, or to one carrying an
                    // ImportError, adds NoFeatureGeom, gives false and stops checking further
                    // pointers.
                    if (!fRID.S57Tree.VRIDS.ContainsKey(item.NAME) || fRID.S57Tree.VRIDS[item.NAME].Errors.FirstOrDefault(e => e is S57DocumentError.EmptyRef.ImportError) != null)
                    {
                        fRID.Errors.Add(new Object.FeatureError.NoFeatureGeom() { FRID = fRID });
                        refOK = false;
                        break;
                    }
                }

                // These three checks only add errors. They never change the returned value.
                if (!CheckMASK(item) && fRID.OBJL != 129)
                {
                    fRID.Errors.Add(new Object.FeatureError.PointFeatureMASK(item) { FRID = fRID, SpecialTitle = "InvalidMASKFeaturePoint" });
                    //FRIDAnalizer dont alert about masked Soundings becoaue have special createion method
                }
                if (!CheckORNT(item) && fRID.OBJL != 129)
                {
                    fRID.Errors.Add(new Object.FeatureError.PointFeatureORNT(item) { FRID = fRID, SpecialTitle = "InvalidORNTFeaturePoint" });
                }
                if (!CheckUSAG(item) && fRID.OBJL != 129)
                {
                    fRID.Errors.Add(new Object.FeatureError.PointFeatureUSAG(item) { FRID = fRID, SpecialTitle = "InvalidUSAGFeaturePoint" });
                }
            }

            return refOK;
        }

        /// <summary>
        /// Check that geometry can be create and set it.
        /// If someting wrong, geometry didn't set and return false. 
        /// </summary>
        public override bool CheckGeometry()
        {                        
            // Dictionary lookup below throws KeyNotFoundException if the single pointer names a
            // record absent from VRIDS.
            if (fRID.FSPTS.Count != 1) { return false; }
            var vrid = fRID.S57Tree.VRIDS[fRID.FSPTS[0].NAME];

            // Point and MultiPoint are accepted. Any other type, or a null geometry, leaves
            // fRID.Geometry untouched and returns false.
            if (vrid.Geometry is NetTopologySuite.Geometries.Point || vrid.Geometry is NetTopologySuite.Geometries.MultiPoint)
            {
                fRID.Geometry = vrid.Geometry;
                return true;
            } else
            {
                return false;
            }
        }
        public override bool CheckMASK(Feature.FSPT fSPT)
        {
            return fSPT.MASK == MASK.N;
        }

        public override bool CheckORNT(Feature.FSPT fSPT)
        {
            return fSPT.ORNT == ORNT.N;
        }
        public override bool CheckUSAG(Feature.FSPT fSPT)
        {
            return fSPT.USAG == USAG.N;
        }
    }
}
