/*
 * Reports a CANALS feature whose valid geometry equals the geometry of one or more SEAARE features
 * in the same tree. Every matching SEAARE is listed as a related object.
 */
using S57Lib.Errors;
using S57Lib.S57ObjectError.CANALS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.CANALS
{
    using S57Lib.S57Objects;
    internal class CanalsEqualsSeaareCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var canals = (S57Objects.CANALS) s57Object;
            if (canals.FRID.Geometry?.IsValid ?? false)
            {
                // Every object in the tree is scanned on each call, because the search is by type
                // only.
                var s57Objects = s57Object.FRID.S57Tree.S57Objects.Where(s => s is SEAARE).ToList();
                var linked     = new List<S57Object>();
                foreach (var s57 in s57Objects)
                {
                    // A SEAARE with invalid geometry is never compared, so it cannot match.
                    if (!(s57.FRID.Geometry?.IsValid ?? false)) continue;

                    if (canals.FRID.Geometry.Equals(s57.FRID.Geometry)) linked.Add(s57);
                }

                if (linked.Any())
                    return new CanalsEqualsSeaare
                           {
                               S57Object       = s57Object,
                               RelatedObjects = linked
                           };
            }

            return null;
        }
    }
}
