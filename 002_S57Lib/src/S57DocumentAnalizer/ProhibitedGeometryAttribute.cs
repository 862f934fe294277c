/*
 * Adds one ProhibitedGeometryAttribute error for each vector record whose attribute list holds an
 * entry labelled 400, and always returns true.
 */
using S57Lib.Object.Feature;
 using S57Lib.Object.Spatial;
 using S57Lib.S57Objects;
 using NetTopologySuite.Geometries;
 using S57Lib.S57DocumentError;
using S57Lib.Errors;
namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Robust document analizer
    /// </summary>
    public class ProhibitedGeometryAttribute : DocumentAnalizer
    {
        public ProhibitedGeometryAttribute(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Analize document
        /// </summary>
        /// <returns>True -> all is ok</returns>
        public override bool Analize()
        {
            foreach (var vrid in this.S57Tree.VRIDS.Values)
            {
                // Vectors with a null attribute list are skipped.
                if (vrid.ATTVS is not null)
                {                                                       
                    // Only presence matters. A vector with several 400 entries still yields a
                    // single error, because FindIndex stops at the first match.
                    int indexElem = vrid.ATTVS.FindIndex(a => a.ATTL == 400);
                    if (indexElem >= 0)
                    {
                        S57Tree.Errors.Add(new S57Lib.S57DocumentError.ProhibitedGeometryAttribute { VRID = vrid });
                    }
                }
            }
                           
            return true;
        }
    }

}
