/*
 * Finds objects with a known vertical value (ELEVAT, HEIGHT, VERCCL, VERCLR, VERCOP or VERCSA)
 * whose valid geometry overlaps or crosses the valid area of an M_VDAT object in the same tree.
 * For each such M_VDAT, the intersection is turned into record pieces of the checked object: area
 * pieces when they overlap and line pieces when they cross. These pieces and the M_VDAT's FRID are
 * gathered into one PartiallyCoveredByVDat error.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57CheckedAttribute
{
    public class PartiallyCoveredByVDatCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Object s57Object)
        {
            //torej s57Object je prekrit z M_VDAT
            var attributes = s57Object.Attributes;
            if (attributes.HasKnown(Attr.ELEVAT) || attributes.HasKnown(Attr.HEIGHT) || attributes.HasKnown(Attr.VERCCL) || attributes.HasKnown(Attr.VERCLR) || attributes.HasKnown(Attr.VERCOP) || attributes.HasKnown(Attr.VERCSA))
            {
                if (s57Object.FRID.Geometry?.IsValid ?? false)
                {
                    // Only M_VDAT objects with an area primitive and valid geometry are
                    // candidates, and the whole tree is scanned for each checked object.
                    var M_VDATs = s57Object.FRID.S57Tree.S57Objects.Where(s => s is S57Objects.M_VDAT && s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid ?? false)).ToList();
                    List<FRID> partsFRID = new List<FRID>();
                    List<VRID> partsVRID = new List<VRID>();
                    foreach (var item in M_VDATs)
                    {
                        // Overlaps, which needs geometries of the same dimension, is tried before
                        // Crosses. On the area path only the FRID pieces are kept, and the VRID
                        // output of GetPartArea is not added.
                        if (s57Object.FRID.Geometry.Overlaps(item.FRID.Geometry))
                        {
                            var intersection = s57Object.FRID.Geometry.Intersection(item.FRID.Geometry);
                            GeometryPartOfArea gpofrid = new GeometryPartOfArea();
                            List<Object.Feature.FRID> frids;
                            List<Object.Spatial.VRID> vrids;
                            gpofrid.GetPartArea(s57Object.FRID, intersection, out frids, out vrids);

                            partsFRID.AddRange(frids);
                            partsFRID.Add(item.FRID);
                        }
                        else if (s57Object.FRID.Geometry.Crosses(item.FRID.Geometry))
                        {
                            var intersection = s57Object.FRID.Geometry.Intersection(item.FRID.Geometry);
                            GeometryPartOfLine gpofrid = new GeometryPartOfLine();
                            List<Object.Feature.FRID> frids;
                            List<Object.Spatial.VRID> vrids;
                            gpofrid.GetPartLine(s57Object.FRID, intersection, out frids, out vrids);

                            partsFRID.AddRange(frids);
                            partsFRID.Add(item.FRID);
                            partsVRID.AddRange(vrids);
                        }
                    }      


                    // An object lying wholly inside one M_VDAT neither overlaps nor crosses it, so
                    // partsFRID stays empty and null is returned. Only partial coverage is
                    // reported.
                    if (partsFRID.Count > 0)
                    {
                        return new S57ObjectError.PartiallyCoveredByVDat()
                        {
                            FRIDS = new Tuple<FRID, List<FRID>>(s57Object.FRID, partsFRID),
                            VRIDRelatedObjects = partsVRID,                            
                        };
                    }
                }
            }
            return null;
        }
    }
}
