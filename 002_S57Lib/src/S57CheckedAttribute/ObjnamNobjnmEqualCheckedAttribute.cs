/*
 * Flags objects implementing IName whose OBJNAM and NOBJNM are both non-null and equal under ==;
 * any other object, or one with either field null, yields no error.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    internal class ObjnamNobjnmEqualCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            if (!(s57Object is IName iName))
            {
                return null;
            }

            if (iName.OBJNAM != null && iName.NOBJNM != null && iName.OBJNAM == iName.NOBJNM)
            {
                return new ObjnamNobjnmEqual
                {
                    S57Object = s57Object
                };
            }
            return null;
        }
    }
}
