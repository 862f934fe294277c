/*
 * Describes check 44, where a DEPARE depth value matches no VALDCO of the dataset's DEPCNT
 * features. Unlike the fixed-text errors, its XML message is built from properties set by whoever
 * creates it: the offending value, the deepest DEPARE depth, the VALDCO list and which DRVAL field
 * failed. It is a Cat W Bathymetry report in Group Feature_and_Geometry_Entries.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.DEPARE
{
    /// <summary>
    /// DEPARE, 44
    /// </summary>
    public class DepthRangeValdco : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "44"; }

        /// <inheritdoc/>
        public override string Descripton => "For each DEPARE feature object which is not an isolated shallow area1 AND where DRVAL1 is not Equal to a value of VALDCO on DEPCNT feature objects found in the ENC AND is not shallower than the shallowest value of VALDCO contained within the ENC.";

        /// <inheritdoc/>
        public override string Message => "The value of DRVAL1 is different from one of the values of VALDCO found in the ENC.";

        /// <inheritdoc/>
        public override string XmlMessage => DrvalName() + " value of " + Geomery.Direction.Format(Value) + " is not a value of VALDCO of a DEPCNT contained within this dataset. Values of VALDCO are: {" + FormatValdcoList() + "}. Deepest DEPARE depth = " + Deepest.ToString().Replace(",", ".") + ".";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 44\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.4.3";

        /// <inheritdoc/>
        public override string Solution => "Amend value of DRVAL1 so that it equals a value of VALDCO.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.W;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Bathymetry;

        ///<inheritdoc/>
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;

        public double Value { get; set; }

        /// <summary>
        /// Printed through ToString() followed by a comma-to-period swap, so a culture with comma
        /// decimals shows 12.5 rather than 12,5.
        /// </summary>
        public double Deepest { get; set; }

        public List<double> VALDCOList { get; set; }

        /// <summary>
        /// Selects the field named in the message: true gives DRVAL2, and false, the default, gives
        /// DRVAL1.
        /// </summary>
        public bool DRVAL { get; set; }

        private string FormatValdcoList()
        {
            // A null or empty list yields an empty string, so the message shows {} with no
            // padding.
            if (VALDCOList == null) return string.Empty;
            if (VALDCOList.Count == 0) return string.Empty;
            var txt = string.Empty;

            for (int i = 0; i < VALDCOList.Count; i++)
            {
                if (i > 0) txt += ", ";
                txt += Geomery.Direction.Format(VALDCOList[i]);
            }
            // Values are joined with ", " and padded by one space on each side, so two values
            // formatted as 2 and 5 read { 2, 5 } inside the braces.
            return " " + txt + " ";
        }

        private string DrvalName() => DRVAL ? "DRVAL2" : "DRVAL1";
    }
}
