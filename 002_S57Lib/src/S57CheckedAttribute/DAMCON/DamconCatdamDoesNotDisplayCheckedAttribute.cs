using S57Lib.Object.Feature;

namespace S57Lib.S57CheckedAttribute.DAMCON
{
    /// <summary>
    /// A Checked attribute object for type DAMCON, for point objects with a CATDAM that does not display
    /// </summary>
    public class DamconCatdamDoesNotDisplayCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Errors.Error Check(S57Objects.S57Object s57Object)
        {
            if (s57Object.FRID.Geometry?.IsValid != true) return null;

            S57Objects.DAMCON obj = (S57Objects.DAMCON)s57Object;
            // Only point dams are checked; a point dam is reported unless CATDAM is 3.
            if (obj.FRID.PRIM == PRIM.P && obj.CATDAM != 3)
                return new S57ObjectError.DAMCON.DamconCatdamDoesNotDisplay()
                {
                    S57Object = s57Object
                };

            return null;
        }
    }
}
