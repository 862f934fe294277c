/*
 * Orders Error objects of one class by the record they point to. Compare builds a CompareObj key
 * from the S57Object, else the FRID, else the VRID, and compares keys by NAME. For VRID-keyed
 * errors only, OrderInt breaks ties.
 */
using S57Lib.Object;

namespace S57Lib.Errors
{
    public class ErrorComparerForSameClass : IComparer<Error>
    {
        public int Compare(Error x, Error y)
        {
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            var xc = GetCompareObj(x);
            var yc = GetCompareObj(y);
            return xc.CompareTo(yc);
        }

        CompareObj GetCompareObj(Error e)
        {
            CompareObj o = null;

            if(e.S57Object != null)
            {
                o = new CompareObj() { OBJL = e.S57Object.FRID.OBJL, NAME = new NAME() { RCNM = e.S57Object.FRID.RCNM, RCID = e.S57Object.FRID.RCID } };
            } else if (e.FRID != null)
            {
                o = new CompareObj() { OBJL = e.FRID.OBJL, NAME = new NAME() { RCNM = e.FRID.RCNM, RCID = e.FRID.RCID } };
            } else if (e.VRID != null )
            {
                o = new CompareObj() { OBJL = 0, NAME = new NAME() { RCNM = e.VRID.RCNM, RCID = e.VRID.RCID }, Order=e.OrderInt };
            }

            // An error that points to no record gets a zero key (default RCNM, RCID 0) rather than
            // null.
            if( o == null)
            {
                o = new CompareObj() { OBJL = 0, NAME = new NAME() { RCNM = default(RCNM), RCID = (uint)0 } };
            }

            return o;
        }

        public class CompareObj : System.IComparable<CompareObj>
        {
            public ushort OBJL;
            public NAME NAME;
            public int Order;

            public int CompareTo(CompareObj other)
            {
                if (other == null)
                {
                    return -1;
                }

                var r = this.NAME.CompareTo(other.NAME);
                // Order is 0 unless the key came from a VRID, which ends the comparison at NAME.
                // For example, same NAME with OrderInt 2 against 5 gives -1.
                if (r != 0 || this.Order == 0)
                {
                    return r;
                }

                return Order.CompareTo(other.Order);
            }
        }
    }
}
