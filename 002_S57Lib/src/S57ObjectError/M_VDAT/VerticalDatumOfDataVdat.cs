/*
 * Supplies the texts and classification for check 1505, which is raised when an M_VDAT object
 * repeats the vertical datum already given by DSPM/VDAT. The class itself performs no comparison.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_VDAT
{
    public class VerticalDatumOfDataVdat : Error
    {
        public override string No => "1505";

        /// <summary>
        /// Both conditions must hold. An M_VDAT whose VERDAT is unknown, or whose VERDAT differs
        /// from DSPM/VDAT, is not described by this check.
        /// </summary>
        public override string Descripton => "For each M_VDAT meta object where VERDAT is Known AND is Equal to the value of VERDAT " +
            "in the VDAT subfield of the DSPM field.";

        public override string Message => "Value of VERDAT is identical to the value of the VDAT subfield of the DSPM field.";

        public override string XmlMessage => "VERDAT is equal to DSPM/VDAT.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1505\nS-57 Use of the Object " +
            "Catalogue for ENC, Ed. 4.2.0, § 2.1.2";

        /// <summary>
        /// The remedy removes VERDAT from the meta object and leaves DSPM/VDAT as the single source
        /// of the datum.
        /// </summary>
        public override string Solution => "Remove unnecessary value of VERDAT from M_VDAT object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Metadata;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
