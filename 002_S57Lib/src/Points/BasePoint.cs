/*
 * Defines a point tied to an S-57 object and an optional index. Hashing and ordering use the
 * object's FRID RCNM and RCID with the index, and a separate comparer orders points by Y
 * coordinate.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.S57Objects;

namespace S57Lib.Points
{
    public class BasePoint : IComparable<BasePoint>
    {
        public S57Object S57Object;
        public Coordinate Coordinate;
        public int? Index;

        public override int GetHashCode()
        {
            // A missing index hashes as 0, the same as index 0; Equals still tells them apart.
            int indexInt = Index.HasValue ? Index.Value : 0;
            return HashCode.Combine(S57Object.FRID.RCNM, S57Object.FRID.RCID, indexInt);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            BasePoint bp = obj as BasePoint;
            if (bp != null)
            {
                if (S57Object != bp.S57Object) return false;
                // An index on only one side makes the points unequal.
                if ((!Index.HasValue && bp.Index.HasValue) || (Index.HasValue && !bp.Index.HasValue)) return false;
                if (!Index.HasValue && !bp.Index.HasValue) return true;
                return Index.Value == bp.Index.Value;
            }
            else
                return false;
        }

        public int CompareTo(BasePoint other)
        {
            // A null other returns -1, so this point sorts before it.
            if (other == null) return -1;

            int result = S57Object.FRID.RCID.CompareTo(other.S57Object.FRID.RCID);
            if (result != 0) return result;

            result = S57Object.FRID.RCNM.CompareTo(other.S57Object.FRID.RCNM);
            if (result != 0) return result;

            // A missing index counts as 0, so it compares equal to index 0.
            int thisI = Index.HasValue ? Index.Value : 0;
            int otherI = other.Index.HasValue ? other.Index.Value : 0;
            return thisI.CompareTo(otherI);
        }
    }

    class BasePointComparerY : IComparer<BasePoint>
    {
        public int Compare(BasePoint x, BasePoint y)
        {
            return x.Coordinate.Y.CompareTo(y.Coordinate.Y);
        }

        public static double YLenght(Coordinate x, Coordinate y)
        {
            // For Y values 10.0 and 10.5, this gives 111120 × 0.5 = 55560.
            return 111120 * Math.Abs(x.Y - y.Y);
        }
    }
}
