/*
 * Finds coastline edges that lie on or inside land and adds a CoalneWithinLndare error to the tree
 * for each one found. COALNE objects and area LNDARE objects are each turned into their pointers
 * to VE edges, grouped by edge name. Case a) reports an edge that is used by no LNDARE area but
 * whose vector geometry a valid LNDARE area covers. Case b) reports an edge shared by more than
 * one LNDARE area pointer when a qualifying SLCONS or DRYDOC area is coincident with it.
 */
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.COALNE_NS
{
    public class CoalneWithinLndare : DocumentAnalizer
    {
        public CoalneWithinLndare(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Each group key is an edge name. Each group member is one COALNE pointer to that
            // edge, so an object that points to the edge twice appears twice.
            var coalneEdges = this.S57Tree.S57Objects.Where(s => s is S57Lib.S57Objects.COALNE).SelectMany(s => s.FRID.FSPTS, (s, f) => new { f.NAME, S57Object = s }).Where(a => a.NAME.RCNM == RCNM.VE).GroupBy(a => a.NAME);
            var lndareEdges = this.S57Tree.S57Objects.Where(s => s.FRID.PRIM == PRIM.A).OfType<LNDARE>().SelectMany(s => s.FRID.FSPTS, (s, f) => new { f.NAME, S57Object = s }).Where(a => a.NAME.RCNM == RCNM.VE).GroupBy(a => a.NAME);
            // Objects whose CONDTN is 1, 3 or 5 are left out. A null CONDTN is not in the list, so
            // objects with no condition stay in.
            var catdam = new List<int?> { 1, 3, 5 };
            var slcons = this.S57Tree.S57Objects.OfType<SLCONS>().Where(s => !catdam.Contains(s.CONDTN) && s.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid == true);
            var drydocs = this.S57Tree.S57Objects.OfType<DRYDOC>().Where(d => !catdam.Contains(d.CONDTN) && d.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid == true);
            var lndares = this.S57Tree.S57Objects.OfType<LNDARE>().Where(s => s.FRID.PRIM == PRIM.A).Where(s => s.FRID.Geometry?.IsValid == true);
            foreach (var coalne in coalneEdges)
            {
                // a)
                var lndare = lndareEdges.FirstOrDefault(g => g.Key.RCNM == coalne.Key.RCNM && g.Key.RCID == coalne.Key.RCID);
                // Case a) applies only to an edge that has a vector record and is not used by any
                // area LNDARE.
                if (this.S57Tree.VRIDS.ContainsKey(coalne.Key) && lndare == null)
                {
                    bool find = false;
                    var vrid = this.S57Tree.VRIDS[coalne.Key];
                    foreach(var lndar in lndares)
                    {
                        // Coverage by any single valid LNDARE area is enough to report the edge.
                        if(vrid.Geometry.CoveredBy(lndar.FRID.Geometry))
                        {
                            find = true;
                            break;
                        }
                    }
                    if (find)
                    {
                        this.S57Tree.Errors.Add(new S57DocumentError.COALNE.CoalneWithinLndare() { VRID = vrid, RelatedObjects = coalne.Select(c => c.S57Object).ToList() });
                        continue;
                    }
                }
                // b)
                if (lndareEdges.FirstOrDefault(g => g.Count() > 1 && g.Key.RCNM == coalne.Key.RCNM && g.Key.RCID == coalne.Key.RCID) != null)
                {
                    var coincidentObjects = new List<S57Object>();
                    foreach (var slcon in slcons)
                    {
                        if (Coincident.IsCoincident(coalne.Key, slcon.FRID))
                        {
                            coincidentObjects.Add(slcon);
                        }
                    }
                    foreach(var drydoc in drydocs)
                    {
                        if(Coincident.IsCoincident(coalne.Key, drydoc.FRID))
                        {
                            coincidentObjects.Add(drydoc);
                        }
                    }
                    if (coincidentObjects.Count > 0)
                    {
                        var vrid = this.S57Tree.VRIDS[coalne.Key];
                        var list = coalne.Select(c => c.S57Object).ToList();
                        list.AddRange(coincidentObjects);
                        // Distinct drops objects listed more than once, such as a COALNE that
                        // points to the edge twice.
                        this.S57Tree.Errors.Add(new S57DocumentError.COALNE.CoalneWithinLndare() { VRID = vrid, RelatedObjects = list.Distinct().ToList() });
                    }
                }
            }
            // The result is always true; findings are passed on only through S57Tree.Errors.
            return true;
        }
    }
}
