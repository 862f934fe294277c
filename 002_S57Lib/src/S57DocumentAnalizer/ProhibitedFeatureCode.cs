/*
 * Adds a ProhibitedFeatureCode error for every feature record flagged IsProhibited, first from the
 * FRIDS dictionary values and then from the InvalidRCNMFRIDs collection, and always returns true.
 */
using S57Lib.Object.Feature;using S57Lib.Object.Spatial;using S57Lib.S57Objects;
 using S57Lib.S57DocumentError;
using S57Lib.Errors;
namespace S57Lib.S57DocumentAnalizer
{
    public class ProhibitedFeatureCode : DocumentAnalizer
    {		
        public ProhibitedFeatureCode(S57Tree s57Tree):base( s57Tree)
		{
		}
		
		// Returns true -> all is ok
        public override bool Analize()
        {           
          
            // report all prohibited FRIDs and InvalidRCNMFRIDs
            foreach (var frid in this.S57Tree.FRIDS.Values)
            {
                if (frid.IsProhibited)
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.ProhibitedFeatureCode { FRID = frid });
            }
            // Records kept in InvalidRCNMFRIDs are checked as well, so prohibited codes among them
            // are also reported.
            foreach (var frid in this.S57Tree.InvalidRCNMFRIDs)
            {
                if (frid.IsProhibited)
                    S57Tree.Errors.Add(new S57Lib.S57DocumentError.ProhibitedFeatureCode { FRID = frid });
            }            
          
            return true;
        }
    }
}
