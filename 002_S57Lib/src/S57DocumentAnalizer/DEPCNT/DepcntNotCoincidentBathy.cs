/*
 * Reports depth contours that are not covered by the bathymetric skin of the earth or by
 * UNSARE/DRGARE areas. Each contour that is not on a boundary and has a valid geometry is trimmed
 * first by the union of BathymetricSkinOfTheEarth, then by the union of UNSARE and DRGARE area
 * objects. If nothing remains, the contour is accepted. An untouched contour is reported as a
 * whole, while a partly covered one is mapped by GeometryPartOfLine to the FRIDs and VRIDs of its
 * uncovered remainder. The error form then depends on whether an UNSARE/DRGARE area cut it. Both
 * unions are built lazily on first use and cached for the life of the analyzer.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57DocumentError.DEPCNT;
using S57Lib.S57Objects;
using NetTopologySuite.Geometries.Utilities;
using NetTopologySuite.Operation.Union;
using S57Lib.Object.Spatial;
using S57Lib.XmlGeometry.GeometryPartOfFRID;

namespace S57Lib.S57DocumentAnalizer.DEPCNT_NS
{
    /// <summary>
    /// The line representing a depth contour 
    /// is not coincident with or covered by the associated sounding curve and/or bathymetric skin of the earth.
    /// </summary>
    public class DepcntNotCoincidentBathy : DocumentAnalizer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s57Tree">
        /// as <see cref="S57Tree"/>
        /// </param>
        public DepcntNotCoincidentBathy(S57Tree s57Tree) : base(s57Tree)
        {

        }

        /// <summary>
        /// The flag is set before the union is built, so the cached result, even a null one, is
        /// computed once per instance and shared by all contours.
        /// </summary>
        bool vesBetweenWatersGeometryCalculated = false;
        Geometry _vesBetweenWatersGeometry;
        /// <summary>
        /// The geometry of Bathymetric skin of the earth as <see cref="Geometry"/>
        /// </summary>
        Geometry VesBetweenWatersGeometry
        {
            get
            {
                if(!vesBetweenWatersGeometryCalculated)
                {
                    vesBetweenWatersGeometryCalculated = true;
                    var unary = new UnaryUnionOp(S57Tree.BathymetricSkinOfTheEarth.Select(v => v.Geometry));
                    _vesBetweenWatersGeometry = unary.Union();
                }
                return _vesBetweenWatersGeometry;
            }
        }

        bool uNSAREorDRGAREGeomeryCalculated = false;
        Geometry _uNSAREorDRGAREGeomery;
        /// <summary>
        /// The geometry described UNSARE and/or DRGARE objects as <see cref="Geometry"/>
        /// </summary>
        Geometry UNSAREorDRGAREGeomery
        {
            get
            {
                if(!uNSAREorDRGAREGeomeryCalculated)
                {
                    uNSAREorDRGAREGeomeryCalculated = true;
                    // Only area primitives of UNSARE or DRGARE take part, and their union is built
                    // once and reused for every contour.
                    var objects = this.S57Tree.S57Objects
                                                .Where(s => (s is UNSARE || s is S57Objects.DRGARE)
                                                && s.FRID.PRIM == PRIM.A).ToList();
                    _uNSAREorDRGAREGeomery = NtsOperations.Union(objects);

                }
                return _uNSAREorDRGAREGeomery;
            }
        }
        /// <summary>
        /// The line representing a depth contour is 
        /// not coincident with or covered 
        /// by the associated sounding curve and/or bathymetric skin of the earth.
        /// </summary>
        /// <returns>
        /// as <see cref="bool"/>
        /// </returns>
        public override bool Analize()
        {
            foreach (S57Objects.DEPCNT depcnt in this.S57Tree.S57Objects.Where(s => s is S57Objects.DEPCNT))
            {
                if(depcnt.IsLocatedOnBoundary)
                    // if FRID of DEPCNT has coincindent FRID's
                    continue;


                

                if (depcnt.FRID.Geometry?.IsValid ?? false)
                {
                    // The copy is the working geometry that the steps below cut down; the
                    // feature's own geometry stays intact for the comparison that decides the
                    // error form.
                    var copy = depcnt.FRID.Geometry.Copy();
                    if ((VesBetweenWatersGeometry?.IsValid ?? false))
                    {
                        // A contour lying fully inside the skin needs no report.
                        if (copy.Within(VesBetweenWatersGeometry))
                            continue;
                        // The covered part is removed only when Overlaps holds; an empty remainder
                        // means nothing is left uncovered.
                        if (copy.Overlaps(VesBetweenWatersGeometry))
                        {
                            copy = copy.Difference(VesBetweenWatersGeometry);
                            if (copy.IsEmpty)
                                continue;
                        }
                    }

                    // Records that an UNSARE/DRGARE area cut the contour, which selects the error
                    // carrying the related FRIDs below.
                    bool crossesFlag = false;
                    if ((UNSAREorDRGAREGeomery?.IsValid ?? false))
                    {
                        if (copy.Within(UNSAREorDRGAREGeomery))
                            continue;
                        // Crosses holds when the line runs partly inside and partly outside the
                        // area, and the difference keeps only the outside part.
                        if (copy.Crosses(UNSAREorDRGAREGeomery))
                        {
                            crossesFlag = true;
                            copy = copy.Difference(UNSAREorDRGAREGeomery);
                            if (copy.IsEmpty)
                                continue;
                        }
                    }

                    // Topological equality means neither union removed anything, so the whole
                    // contour is reported by its FRID alone.
                    if (copy.Equals(depcnt.FRID.Geometry))
                    {
                        var error = new S57DocumentError.DEPCNT.DepcntNotCoincidentBathy() { FRID = depcnt.FRID };
                        this.S57Tree.Errors.Add(error);
                    }
                    else
                    {
                        var geom = new GeometryPartOfLine();
                        List<FRID> frids = new List<FRID>();
                        List<VRID> vrids = new List<VRID>();
                        // The remainder is translated into the FRIDs and VRIDs it runs over, and
                        // the out values replace the lists created just above.
                        geom.GetPartLine(depcnt.FRID, copy, out frids, out vrids);

                        if (crossesFlag)
                        {
                            var error = new S57DocumentError.DEPCNT.DepcntNotCoincidentBathy()
                            {
                                FRIDS = new Tuple<FRID, List<FRID>>(depcnt.FRID, frids),
                                VRIDRelatedObjects = vrids.Count > 0 ? vrids : null
                            };
                            this.S57Tree.Errors.Add(error);
                        }
                        else if (vrids.Count > 0)
                        {
                            // Without a crossing, the VRIDs of the uncovered part are attached
                            // only when some were found.
                            var error = new S57DocumentError.DEPCNT.DepcntNotCoincidentBathy()
                            {
                                FRID = depcnt.FRID,
                                VRIDRelatedObjects = vrids
                            };
                            this.S57Tree.Errors.Add(error);
                        }
                        else
                        {
                            // No VRIDs were found for the remainder, so the contour is reported by
                            // its FRID alone.
                            var error = new S57DocumentError.DEPCNT.DepcntNotCoincidentBathy() { FRID = depcnt.FRID };
                            this.S57Tree.Errors.Add(error);
                        }
                    }
                }
                
            }
            // Always true; findings are delivered only through S57Tree.Errors.
            return true;
        }


    }
}
