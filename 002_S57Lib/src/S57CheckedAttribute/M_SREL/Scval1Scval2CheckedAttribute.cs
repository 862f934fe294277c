/*
 * Reports an M_SREL whose SCVAL2 is not greater than SCVAL1, for example 50000 and 50000, or 20000
 * and 50000. A missing value on either side passes.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.M_SREL;

namespace S57Lib.S57CheckedAttribute.M_SREL
{
	public class Scval1Scval2CheckedAttribute : S57ObjectCheckedAttribute
	{
		internal override Error Check(S57Object s57Object)
		{
			var mSrel = (S57Objects.M_SREL)s57Object;
			if(mSrel.SCVAL1.HasValue)
			{
				if(mSrel.SCVAL2.HasValue)
				{
					if (mSrel.SCVAL2 < mSrel.SCVAL1 || mSrel.SCVAL2 == mSrel.SCVAL1)
						return new Scval1Scval2
						{
							S57Object=s57Object
						};
				}
			}
			return null;
		}
	}
}
