/*
 * Finds pairs of line-primitive features of the same object class whose spatial records coincide,
 * leaving out the classes that IsB lists. Each feature is compared with every later one. A feature
 * with coincident partners produces one error holding the feature, its partners and the distinct
 * shared VRIDs.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57DocumentError.Lines;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.Lines
{
    /// <summary>
    /// Identifies L features of the same object class with coincident geometry and different RCIDs
    /// </summary>
    public class CoincidentLineFeatures1 : DocumentAnalizer
    {
        public CoincidentLineFeatures1(S57Tree s57Tree) : base(s57Tree) { }
        /// <summary>
        /// Returns true for twelve listed object classes. This analyser skips them, and
        /// CoincidentLineFeatures2 checks only groups whose first member is one of them.
        /// </summary>
        public static bool IsB(S57Object s)
        {
            return s is S57Lib.S57Objects.BERTHS || s is S57Lib.S57Objects.CBLOHD || s is S57Lib.S57Objects.CBLSUB || s is S57Lib.S57Objects.CONVYR || s is S57Lib.S57Objects.DWRTCL || s is S57Lib.S57Objects.FERYRT || s is S57Lib.S57Objects.MARCUL || s is S57Lib.S57Objects.MORFAC || s is S57Lib.S57Objects.NAVLNE || s is S57Lib.S57Objects.PIPSOL || s is S57Lib.S57Objects.RCRTCL || s is S57Lib.S57Objects.RECTRC;
        }
        public override bool Analize()
        {
            List<Object.Feature.FRID> lFeatures = this.S57Tree.S57Objects.
                Where(s => s.FRID.PRIM == Object.Feature.PRIM.L).
                Where(s => !IsB(s)).Select(s => s.FRID).ToList();

            // Each pair is visited once, with i below j, so n features take n(n-1)/2 comparisons.
            // With three coincident features A, B and C, A is reported with B and C, and then B
            // with C.
            for (int i = 0; i < lFeatures.Count - 1; i++)
            {
                Object.Feature.FRID frid = lFeatures[i];
                List<Object.Feature.FRID> relatedFRIDS = new List<Object.Feature.FRID>();
                List<Object.Spatial.VRID> vRIDS = new List<Object.Spatial.VRID>();

                for (int j = i + 1; j < lFeatures.Count; j++)
                {
                    Object.Feature.FRID fridOther = lFeatures[j];
                    // Only equal OBJL values are compared, so features of different classes never
                    // pair up.
                    if (frid.OBJL == fridOther.OBJL)
                    {
                        List<Object.Spatial.VRID> coincidentVRIDS = Coincident.CoincidentVrids(frid, fridOther);
                        // The null-conditional treats a null result from CoincidentVrids as no
                        // coincidence.
                        if (coincidentVRIDS?.Count > 0)
                        {
                            relatedFRIDS.Add(fridOther);
                            vRIDS.AddRange(coincidentVRIDS);
                        }
                    }
                }

                if (relatedFRIDS.Count > 0)
                {
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.Lines.CoincidentLineFeatures1() { FRID = frid, FRIDRelatedObjects = relatedFRIDS, VRIDRelatedObjects = vRIDS.Distinct().ToList() });
                }
            }

            return true;
        }
    }
}
