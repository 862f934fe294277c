/*
 * Reports the DSID record's PSDN subfield as a prohibited value whenever a DSID exists and PSDN
 * differs from string.Empty. At most one error is added, and the result is always true.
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
    public class ProhibitedSubfieldValue : DocumentAnalizer
    {
        public ProhibitedSubfieldValue(S57Tree s57Tree) : base(s57Tree)
        {
        }

        /// <summary>
        /// Analize document
        /// </summary>
        /// <returns>True -> all is ok</returns>
        public override bool Analize()
        {
            if( this.S57Tree.DSID != null && this.S57Tree.DSID.PSDN != string.Empty)
            {
                // RCNM, RCID and the field and subfield names let the report point at the exact
                // DSID entry.
                S57Tree.Errors.Add( new S57Lib.S57DocumentError.ProhibitedSubfieldValue { RCNM = this.S57Tree.DSID.RCNM, RCID = this.S57Tree.DSID.RCID, Value = this.S57Tree.DSID.PSDN, Field = "DSID", Subfield = "PSDN" });
            }

            return true;
        }
    }

}
