using NetTopologySuite.Geometries;
using Newtonsoft.Json.Linq;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// SOUACC : Value of source date missing from M_QUAL data at the same geographic position as the S-57 object
    /// </summary>
    public class CatzocSouaccCheckedAttribute : S57ObjectCheckedAttribute 
    {
        internal override Error? Check(S57Object s57Object) => 
            CheckAttribute(s57Object, Attr.SOUACC);

        /// <summary>
        /// SOUACC : Value of source date missing from M_QUAL data at the same geographic position as the S-57 object or sounding
        /// </summary>
        public S57ObjectError.CatzocSouacc? CheckAttribute(S57Object s57Object, Attr attr)
        {
            // Without a valid geometry the CoveredBy and Within tests below cannot be done, so the
            // object is skipped.
            if (!(s57Object.FRID.Geometry?.IsValid ?? false))
                return null;

            // Meta objects are themselves quality records and are not compared against M_QUAL.
            if (s57Object.IsMeta())
                return null;

            double depth;
            double accuracy;
            // The object needs both a depth and an accuracy to compare with a zone; otherwise
            // nothing is reported.
            if (!DepthAccuracy.TryGetDepthAndAccuracy(s57Object, out depth, out accuracy))
                return null;

            if (!s57Object.Attributes.Has(attr))
                return null;

            // Only M_QUAL with a CATZOC value and a valid geometry can give an accuracy for a
            // position.
            var m_qualObjects = s57Object.FRID.S57Tree.S57Objects
                .OfType<S57Objects.M_QUAL>()
                .Where(s => s.CATZOC != null)
                .Where(s => s.FRID.Geometry?.IsValid ?? false)
                .ToList();

            List<S57Object> mqaulGreaterEqualToObject = new List<S57Object>();
            List<VRID> vridRelatedObjects = new List<VRID>();
            // Each qualifying M_QUAL whose CATZOC accuracy at this depth is at least the object's
            // own accuracy is reported; an object not fully covered is reported only through
            // soundings inside the zone.
            foreach (S57Objects.M_QUAL m_qual in m_qualObjects)
            {
                //list of related VRID for S-57 Objects, if VRID attributes exist.
                List<VRID> vridsRelatedObjects = new List<VRID>();

                //M_QUAL object with CATZOC - is greater or equal to OBJ,
                //and M_QUAL not meta itself.
                if (s57Object != m_qual)
                {
                    //ACCURACY : OBJECT < M_QUAL
                    if (DepthAccuracy.AccuracyOfDepth(depth, m_qual.CATZOC!.Value) >= accuracy)
                    {
                        //Is object covered by M_QUAL
                        if (s57Object.FRID.Geometry.CoveredBy(m_qual.FRID.Geometry))
                        {
                            //Check grid for s57Object - {FSProperty >0 and VRIDS.Count > 0}
                            if (s57Object is S57Objects.SOUNDG sqSoundg)
                            {
                                // For a fully covered sounding every point is related, and the
                                // zone is added once by the shared step below.
                                if (sqSoundg.FullGeometryWithoutCoordinate()?.Count > 0)
                                    vridsRelatedObjects.AddRange(sqSoundg.FullGeometryWithoutCoordinate());
                            }
                            else
                            {
                                // Non-sounding objects are added here because they never fill
                                // vridsRelatedObjects, so the shared step below never adds them a
                                // second time.
                                mqaulGreaterEqualToObject.Add(m_qual);
                            }
                        }
                        //Point, but Spatial attribute
                        else if (s57Object is S57Objects.SOUNDG)
                        {
                            //One FSPT, and one Spatial.
                            if (s57Object.FRID.FSPTS?.Count > 0 && s57Object.FRID.S57Tree.VRIDS.ContainsKey(s57Object.FRID.FSPTS[0].NAME))
                            {
                                // Only the first FSPT is used, so a sounding is taken to refer to
                                // one spatial record.
                                var vrid = s57Object.FRID.S57Tree.VRIDS[s57Object.FRID.FSPTS[0].NAME];
                                //object is SINGEL Point, copy as is.
                                if (s57Object.FRID.Geometry is Point)
                                {
                                    if (s57Object.FRID.Geometry.Within(m_qual.FRID.Geometry))
                                        vridsRelatedObjects.Add(vrid.CloneForXml(1));
                                }
                                //object is MultiPoint, create seperat Points from list set {No = 1...n}.
                                else if (s57Object.FRID.Geometry is MultiPoint multiPoint)
                                {
                                    // Point numbers run from 1; with three points and only the
                                    // second inside the zone, one clone numbered 2 is added.
                                    int noOfPoints = 0;
                                    foreach (Point point in multiPoint)
                                    {
                                        if (point.Within(m_qual.FRID.Geometry))
                                            vridsRelatedObjects.Add(vrid.CloneForXml(noOfPoints + 1));
                                        // The counter moves for every point, inside the zone or
                                        // not, so numbers keep each point's place in the
                                        // multipoint.
                                        noOfPoints++;
                                    }
                                }
                            }
                        }
                        //Add vridsRelatedObjects/relate if present.
                        if (vridsRelatedObjects.Count > 0)
                        {
                            // Related spatial records from all zones go into one list, so a point
                            // inside two zones appears twice.
                            vridRelatedObjects.AddRange(vridsRelatedObjects);
                            mqaulGreaterEqualToObject.Add(m_qual);
                        }
                    }
                }
            }
            if (mqaulGreaterEqualToObject.Count > 0)
            {
                return new CatzocSouacc
                {
                    S57Object = s57Object,
                    RelatedObjects = mqaulGreaterEqualToObject,
                    VRIDRelatedObjects = vridRelatedObjects.Count > 0 ? vridRelatedObjects : null
                };
            }
            return null;
        }    
    }
}
