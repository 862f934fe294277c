/*
 * Finds line features that duplicate an area feature. A valid-geometry area is collected for a
 * line when S57Object.ClassAddAttrsEqual finds their SORIND, SORDAT and SCAMIN equal and
 * Coincident.CoincidentVrids returns at least one VRID for the pair. Each line with any such area
 * gets one error listing those areas and the VRIDs found.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Features of combined lines and areas.
    /// Lines are sometimes closed and separately define an area, leading to potential issues in display and processing
    /// Line feature with attributes: SORIND, SORDAT and SCAMIN coincident with area feature
    /// </summary>
    public class LineFeatAttsDuplicateArea : DocumentAnalizer
    {
        public LineFeatAttsDuplicateArea(S57Tree s57Tree)
            : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<string> attrs = new List<string>() { Attr.SORIND.ToString(), Attr.SORDAT.ToString(), Attr.SCAMIN.ToString() };

            // Both lists are built once, and the nested loop below compares every line with every
            // area, so the work grows with the product of their counts.
            var lines = this.S57Tree.S57Objects.Where(s => s.FRID.PRIM == PRIM.L).Where(s => s.FRID.Geometry?.IsValid == true).ToList();
            var areas = this.S57Tree.S57Objects.Where(s => s.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid == true).ToList();

            foreach (var line in lines)
            {
                List<S57Object> objects = new List<S57Object>();
                List<VRID> vrids = new List<VRID>();
                foreach (var area in areas)
                {
                    // The cheaper attribute comparison runs first, so the geometry comparison is
                    // done only for pairs that already match.
                    if (S57Object.ClassAddAttrsEqual(line, area, attrs))
                  {
                        //Geometry coincidence
                        var vrid = Coincident.CoincidentVrids(line.FRID, area.FRID);
                        if (vrid.Count > 0)
                        {
                            objects.Add(area);
                            vrids.AddRange(vrid);                            
                        }
                    }

                }

                if (objects.Count > 0)
                {
                    // Distinct drops VRIDs returned for more than one area, using the VRID type's
                    // equality, and only one error is added per line, not per pair.
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.LineFeatAttsDuplicateArea() { S57Object = line, RelatedObjects = objects, VRIDRelatedObjects = vrids.Distinct().ToList()});

                }

            }

            return true;
        }

    }
}
