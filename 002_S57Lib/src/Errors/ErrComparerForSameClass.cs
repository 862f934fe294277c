/*
 * Orders Err items by comparing their Obj members, and puts a null item or a null Obj ahead of a
 * non-null one.
 */
using S57Lib.Test;

namespace S57Lib.Errors
{
    public class ErrComparerForSameClass : IComparer<Err>
    {
        public int Compare(Err x, Err y)
        {
            if (x == null)
            {
                return -1;
            }
            else if (y == null)
            {
                return 1;
            }
            if(x.Obj == null && y.Obj == null)
            {
                return 0;
            } else if( x.Obj == null && y.Obj != null)
            {
                return -1;
            } else if( y.Obj == null && x.Obj != null)
            {
                return 1;
            }
            // Both Obj values are non-null here, so Obj's own CompareTo decides the order.
            return x.Obj.CompareTo(y.Obj);
        }
    }
}
