/*
 * Checks each edge of every valid PRIM.L TSELNE against the PRIM.A TSSLPT and ISTZNE features that
 * reference it. Three sets of edge names are built from those features' FSPT pointers with RCNM
 * VE. Each edge returned by Geomery.Edge.GetEdges is tested against these sets, and edges that
 * pass neither rule are attached to one error per line.
 */
using S57Lib.Object.Spatial;
using System.Xml.Serialization;

namespace S57Lib.S57DocumentAnalizer.TSELNE_NS

{
    public class TselneNotCoincidentTsslptIstzne : DocumentAnalizer
    {
        public TselneNotCoincidentTsslptIstzne(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            var l57Objects = S57Tree.S57Objects.Where(s=>s is S57Objects.TSELNE).
                                                Where(s=> s.FRID.PRIM == Object.Feature.PRIM.L && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            var TSSLPTs = S57Tree.S57Objects.Where(s=> s.FRID.PRIM == Object.Feature.PRIM.A).
                                          Where(s=> s is S57Objects.TSSLPT && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            // Edge names that occur exactly twice among TSSLPT pointers whose USAG is not I, which
            // means the edge is a boundary shared by two lanes.
            var VENAMEnochange = TSSLPTs.SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, S57Object = s }).
                                              Where(a => a.FSPT.USAG != Object.USAG.I).
                                              Where(a => a.FSPT.NAME.RCNM == Object.RCNM.VE).
                                              Select(a => a.FSPT.NAME).
                                       GroupBy(a => a).
                                       Where(a => a.Count() == 2).
                                       Select(a => a.Key);

            var VENAMchange = TSSLPTs.SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, S57Object = s }).
                                      Where(a => a.FSPT.NAME.RCNM == Object.RCNM.VE).
                                      Select(a => a.FSPT.NAME).
                               GroupBy(a => a).
                             Where(a => a.Count() == 1).
                               Select(a => a.Key).ToList();

            var VENAMEainstl =   S57Tree.S57Objects.Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).
                                                   Where(s => s is S57Objects.ISTZNE && (s.FRID.Geometry?.IsValid ?? false)).
                                            SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, S57Object = s }).
                                              Where(a => a.FSPT.USAG != Object.USAG.I).
                                              Where(a => a.FSPT.NAME.RCNM == Object.RCNM.VE).
                                              Select(a => a.FSPT.NAME).
                                       GroupBy(a => a).
                                       Where(a => a.Count() == 1).
                                       Select(a => a.Key).ToList();

            foreach (var g in l57Objects)
            {
                var l = Geomery.Edge.GetEdges(g.FRID);
                var arels = new System.Collections.Generic.List<VRID>();
                foreach (var a in l)
                {
                    // An edge is accepted when two TSSLPTs share it, or when it bounds exactly one
                    // TSSLPT and exactly one ISTZNE. For example, an edge with one TSSLPT pointer
                    // and one ISTZNE pointer passes, while an edge with a single TSSLPT pointer is
                    // kept in arels.
                    bool be = true;
                    if (VENAMEnochange.Contains(a.NAME))
                    {
                        be = false;
                    }
                    else if (VENAMchange.Contains(a.NAME) && VENAMEainstl.Contains(a.NAME))
                    {
                        be = false;
                    }
                    if (be)
                    {
                        arels.Add(a);
                    }
                  
                }

                // Only lines with at least one unaccepted edge are reported, and those edges are
                // attached.
                if (arels.Count > 0)
                {
                    S57Tree.Errors.Add(new S57DocumentError.TSELNE.TselneNotCoincidentTsslptIstzne()
                    {
                        S57Object = g,
                        VRIDRelatedObjects = arels
                    });
                }
            }
            return true;
        }
    }
}
