/*
 * Compares features by the spatial records that their FSPTS pointers name. The two-feature methods
 * keep only names whose RCNM is VE and intersect the two lists. The array methods search the given
 * NAME array with Array.BinarySearch, so that array must be sorted by NAME's default comparer or
 * present names can be missed. A feature with null FSPTS gives null or false.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.Geomery
{
    public class Coincident
    {
        public static List<VRID> CoincidentVrids(FRID f1, FRID f2)
        {
            if (f1.FSPTS == null || f2.FSPTS == null) { return null; }

            var n1 = f1.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME).ToList();
            var n2 = f2.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME).ToList();

            // Intersect uses NAME equality and drops duplicates, so each shared edge name appears
            // once.
            var namn = n1.Intersect(n2).ToList();

            List<VRID> vRIDs = new List<VRID>();

            foreach (var item in namn)
            {
                // Only f1's tree is looked up, and shared names with no VRID entry are skipped, so
                // the result can be shorter than the intersection.
                if (f1.S57Tree.VRIDS.ContainsKey(item))
                {
                    vRIDs.Add(f1.S57Tree.VRIDS[item]);
                }
            }

            return vRIDs;
        }

        public static bool IsCoincident(NAME name, FRID frid)
        {
            if (frid.FSPTS == null) { return false; }
            if (frid.FSPTS.FirstOrDefault(f => f.NAME.Equals(name)) == null) { return false; }

            return true;
        }

        /// <summary>
        /// True only when every pointer name of fRID, whatever its RCNM, is found in ves. An empty
        /// FSPTS list also gives true, because the loop never runs.
        /// </summary>
        public static bool FullCoincindent(FRID fRID, NAME[] ves)
        {
            if (fRID.FSPTS != null)
            {
                foreach (var item in fRID.FSPTS)
                {
                    if (Array.BinarySearch(ves, item.NAME) < 0)
                    {
                        return false;
                    }
                }
            } else
            {
                return false;
            }

            return true;
        }

        public static bool IsCoincindent(FRID f1, FRID f2)
        {
            if (f1.FSPTS == null || f2.FSPTS == null) { return false; }

            var n1 = f1.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME).ToList();
            var n2 = f2.FSPTS.Where(f => f.NAME.RCNM == RCNM.VE).Select(f => f.NAME).ToList();

            return (n1.Intersect(n2).ToList().Count > 0);
        }

        /// <summary>
        /// Returns true at the first pointer name found in ves. An empty or null FSPTS gives false.
        /// </summary>
        public static bool Coincindent(FRID fRID, NAME[] ves)
        {
            if (fRID.FSPTS != null)
            {
                foreach (var item in fRID.FSPTS)
                {
                    if (Array.BinarySearch(ves, item.NAME) >= 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

    }
}
