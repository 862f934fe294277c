/*
 * Reports a NEWOBJ unless INFORM starts with CLSNAM and CLSDEF first occurs at or after index
 * CLSNAM.Length. If any of the three values is null, the check is skipped.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.NEWOBJ;

namespace S57Lib.S57CheckedAttribute.NEWOBJ
{
	public class NewobjInformCheckedAttribute : S57ObjectCheckedAttribute
	{
		internal override Error Check(S57Object s57Object)
		{
			var newobj =s57Object as S57Objects.NEWOBJ;
			if (newobj.INFORM == null || newobj.CLSNAM == null || newobj.CLSDEF == null)
				return null;
			if (newobj.INFORM.IndexOf(newobj.CLSNAM)==0 && newobj.INFORM.IndexOf(newobj.CLSDEF) >= newobj.CLSNAM.Length)
				return null;
			return new NewobjInform
			{
				S57Object = s57Object
			};
		}
	}
}
