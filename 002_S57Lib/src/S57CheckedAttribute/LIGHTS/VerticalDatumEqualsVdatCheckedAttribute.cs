using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// If the VERDAT attribute is specified on an object that is not inside a VERDAT area,
    /// it shall not be the same as the vertical datum of the data set.
    /// </summary>
    public class VerticalDatumEqualsVdatCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Reports an object whose VERDAT equals the data set VDAT, unless a valid M_VDAT area with
        /// a known VERDAT covers it.
        /// </summary>
        internal override Error Check(S57Object s57Object)
        {
            if (s57Object.IsMeta())
            {
                return null;
            }

            if (!s57Object.Attributes.HasKnown(Attr.VERDAT))
            {
                return null;
            }

            // The attribute value is compared as a string with the VDAT number's ToString form.
            string light_verdat = s57Object.Attributes[Attr.VERDAT];

            var verdats = s57Object.FRID.S57Tree.S57Objects.Where(s => s is S57Objects.M_VDAT && s.Attributes.HasKnown(Attr.VERDAT));

            var vdatsWithGeometry = verdats.Where(s => s.FRID.Geometry?.IsValid == true).ToList();

            foreach (var vdat in vdatsWithGeometry)
            {
                // The M_VDAT area's own VERDAT value is not compared; coverage alone clears the
                // object.
                if (s57Object.FRID.Geometry.CoveredBy(vdat.FRID.Geometry))
                {
                    // object is covered by verdat, all is fine
                    return null;
                }
            }
            // A different datum outside any M_VDAT area is acceptable.
            if (light_verdat != s57Object.FRID.S57Tree.DSPM.VDAT.ToString())
            {
                return null;
            }
            return new VerticalDatumEqualsVdat { S57Object = s57Object };
        }
    }
}
