/*
 * Finds coincident line features within the tree's groups of features that have duplicated
 * attributes, restricted to the classes that IsB lists. Within each group, every pair of
 * line-primitive members whose attribute values are all non-empty is tested with CoincidentVrids.
 * Each member with coincident later partners yields one error listing those partners and the
 * distinct shared VRIDs.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.S57DocumentError.Lines;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.Lines
{
    /// <summary>
    /// Identifies L features with duplicated attributes, geometry and different RCIDs
    /// </summary>
    public class CoincidentLineFeatures2 : DocumentAnalizer
    {
        public CoincidentLineFeatures2(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            foreach (List<S57Object> l in this.S57Tree.DuplicateAttrFeatures)
            {
                if (l.Count == 0)
                {
                    continue;
                }
                
                // The whole group is kept or skipped according to the class of its first member.
                if (!CoincidentLineFeatures1.IsB(l[0]))
                {
                    continue;
                }
                
                // As in CoincidentLineFeatures1, only later members are compared, so each pair is
                // reported once, from the earlier member.
                for (int i = 0; i < l.Count - 1; i++)
                {
                    S57Object o1 = l[i];
                    List<S57Object> relatedObjects = new List<S57Object>();
                    List<Object.Spatial.VRID> vRIDS = new List<Object.Spatial.VRID>();

                    for (int j = i + 1; j < l.Count; j++)
                    {
                        S57Object o2 = l[j];
                        
                        if (o1.FRID.PRIM == Object.Feature.PRIM.L &&
                            o2.FRID.PRIM == Object.Feature.PRIM.L)
                        {
                            // A member with any attribute value equal to the empty string is left
                            // out of the comparison, and both members must pass this test.
                            if (o1.Attributes.Values.FirstOrDefault(s => s == string.Empty) == null)
                            {
                                if (o2.Attributes.Values.FirstOrDefault(s => s == string.Empty) == null)
                                {
                                    List<Object.Spatial.VRID> coincidentVRIDS = Coincident.CoincidentVrids(o1.FRID, o2.FRID);
                                    if (coincidentVRIDS.Count > 0)
                                    {
                                        relatedObjects.Add(o2);
                                        vRIDS.AddRange(coincidentVRIDS);
                                    }
                                }
                            }
                        }
                    }

                    if (relatedObjects.Count > 0)
                    {
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.Lines.CoincidentLineFeatures2() { S57Object = o1, RelatedObjects = relatedObjects, VRIDRelatedObjects = vRIDS.Distinct().ToList() });
                    }
                }                
            }
            return true;
        }
    }
}
