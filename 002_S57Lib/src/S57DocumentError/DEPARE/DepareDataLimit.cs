/*
 * Holds the fixed texts of check 1644, a Cat W topology report for an edge that bounds a DEPARE,
 * lies on the M_COVR data limit and also carries a line feature.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.DEPARE
{
    /// <summary>
    /// DEPARE, 1644
    /// </summary>
    internal class DepareDataLimit : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "1644"; }

        /// <inheritdoc/>
        public override string Descripton => "For each edge bounding a DEPARE feature object which is COINCIDENT with a M_COVR meta object AND is COINCIDENT with a feature object of type line.";

        /// <inheritdoc/>
        public override string Message => "DEPARE object on the edge of data coverage not bounded by linear spatial objects without linear feature objects.";

        /// <inheritdoc/>
        public override string XmlMessage => "Edge is coincident with the data limit, a DEPARE area and a line feature.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1644\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.4.2 (Fig. 5)";

        /// <inheritdoc/>
        public override string Solution => "Ensure DEPARE objects at the edge of the dataset only have spatial objects without linear feature objects as their outer boundary.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.W;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Internal to the assembly. Its Solution asks that DEPARE areas at the dataset edge be
        /// bounded only by edges with no line feature on them. None of its texts read instance
        /// state, so each report prints the same.
        /// </summary>
        public DepareDataLimit()
        {
        }
    }
}
