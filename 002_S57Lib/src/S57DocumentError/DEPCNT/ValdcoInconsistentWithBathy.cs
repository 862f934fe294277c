/*
 * Supplies the constant texts of check 1771, a Cat W Bathymetry report for an edge shared by a
 * DEPCNT and two DEPARE areas where VALDCO differs from the smaller DRVAL2.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.DEPCNT
{
    /// <summary>
    /// DEPCNT, 1771
    /// </summary>
    public class ValdcoInconsistentWithBathy : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "1771"; }

        /// <inheritdoc/>
        public override string Descripton => "For each edge which is COINCIDENT with a DEPCNT feature object AND two DEPARE feature objects AND VALDCO is Not equal to the minimum DRVAL2.";

        /// <inheritdoc/>
        public override string Message => "Illogical value of VALDCO of a DEPCNT object between two DEPARE objects.";

        /// <inheritdoc/>
        public override string XmlMessage => "VALDCO is not equal to the DRVAL2 of the shallower coincident DEPARE.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1771\n" +
                                                "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.4.3";

        /// <inheritdoc/>
        public override string Solution => "Amend VALDCO to a logical value for DEPCNT object.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.W;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Bathymetry;

        /// <summary>
        /// No property reads instance state, so the message does not name the actual VALDCO or
        /// DRVAL2 values. The XML message calls the expected value that of the shallower DEPARE.
        /// </summary>
        public ValdcoInconsistentWithBathy()
        {
        }
    }
}
