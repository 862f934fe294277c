/*
 * Reports each valid PRIM.A TSEZNE that is not coincident, as judged by
 * Geomery.Coincident.IsCoincindent, with enough TSSLPT, ISTZNE or TSSRON areas. The three
 * neighbour lists are built once, then filtered against each TSEZNE in turn.
 */
using System.Xml.Serialization;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.TSEZNE_NS

{
    public class TsezneNotCoincident : DocumentAnalizer
    {
        public TsezneNotCoincident(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            List<S57Object> s57Objects = S57Tree.S57Objects.Where(s=>s is S57Objects.TSEZNE).
                                                             Where(s=> s.FRID.PRIM == Object.Feature.PRIM.A && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            List<S57Object> TSSLPTs = S57Tree.S57Objects.Where(s=> s.FRID.PRIM == Object.Feature.PRIM.A).
                                                   Where(s=> s is S57Objects.TSSLPT && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            List<S57Object> ISTZNEs = S57Tree.S57Objects.Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).
                                                   Where(s => s is S57Objects.ISTZNE && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            List<S57Object> TSSRONs = S57Tree.S57Objects.Where(s => s.FRID.PRIM == Object.Feature.PRIM.A).
                                                   Where(s => s is S57Objects.TSSRON && (s.FRID.Geometry?.IsValid ?? false)).ToList();

            foreach (var tsezne in s57Objects)
            {
                var tsslpt = TSSLPTs.Where(s => Geomery.Coincident.IsCoincindent(s.FRID, tsezne.FRID)).ToList();

                var istzone = ISTZNEs.Where(s => Geomery.Coincident.IsCoincindent(s.FRID, tsezne.FRID)).ToList();

                var tsron = TSSRONs.Where(s => Geomery.Coincident.IsCoincindent(s.FRID, tsezne.FRID)).ToList();

                // The outer test already requires no ISTZNE, so the inner test reduces to no
                // TSSLPT, or one TSSLPT and no TSSRON. A TSEZNE therefore passes with any ISTZNE,
                // with two or more TSSLPTs, or with one TSSLPT plus a TSSRON. One TSSLPT alone is
                // flagged.
                if (istzone.Count() < 1 && tsslpt.Count() < 2)
                {
                    if ( tsslpt.Count() != 1 || ( tsron.Count() < 1 && istzone.Count() < 1 ) )
                    {
                        S57Tree.Errors.Add(new S57DocumentError.TSEZNE.TsezneNotCoincident()
                        {
                            S57Object = tsezne
                        });
                    }
                }
            }
            return true;
        }
    }
}
