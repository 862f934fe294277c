/*
 * For a line feature, finds SBDARE areas that share one or more edge references with it and
 * reports them. Edge names come from FSPTS entries whose RCNM is VE, are matched with Intersect,
 * and are resolved to VRID records through the tree's VRIDS dictionary.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.SBDARE;


namespace S57Lib.S57CheckedAttribute.SBDARE
{
    public class SbdareLineAreaCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            // Only line features are tested; area or point objects, and those without spatial
            // pointers, return null.
            if (s57Object.FRID.PRIM != PRIM.L)
            {
                return null;
            }

            if (s57Object.FRID.FSPTS == null)
            {
                return null;
            }

            var nameIsl = s57Object.FRID.FSPTS.Where(f => f.NAME.RCNM == S57Lib.Object.RCNM.VE).Select(f => f.NAME).ToList();

            var sbdares = s57Object.FRID.S57Tree.S57Objects.OfType<S57Objects.SBDARE>().ToList();

            var listObj = new List<S57Object>();
            var listVrids = new List<VRID>();

            foreach (var sbdare in sbdares)
            {
                if (sbdare.FRID.FSPTS == null || sbdare.FRID.PRIM != PRIM.A)
                {
                    continue;
                }

                var nameA = sbdare.FRID.FSPTS.Where(f => f.NAME.RCNM == S57Lib.Object.RCNM.VE).Select(f => f.NAME).ToList();

                var name = nameIsl.Intersect(nameA).ToList();


                var vrids = new List<VRID>();

                // Shared names missing from VRIDS are dropped, so an SBDARE is reported only if at
                // least one shared edge resolves.
                foreach (var nm in name)
                {
                    if (s57Object.FRID.S57Tree.VRIDS.ContainsKey(nm))
                    {
                        vrids.Add(s57Object.FRID.S57Tree.VRIDS[nm]);
                    }
                }

                if (vrids.Count > 0)
                {
                    listObj.Add(sbdare);
                    listVrids.AddRange(vrids);
                }
            }

            if (listObj.Count > 0)
            {
                // Distinct removes an edge collected twice when two SBDARE areas share it with the
                // line.
                return new SbdareLineArea
                {
                    S57Object = s57Object,
                    RelatedObjects = listObj,
                    VRIDRelatedObjects = listVrids.Distinct().ToList()
                };
            }
            return null;
        }
    }
}
