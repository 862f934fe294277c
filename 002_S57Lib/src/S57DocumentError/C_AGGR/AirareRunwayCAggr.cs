/*
 * Supplies the fixed texts for check 1625, raised for AIRARE or RUNWAY features tied together by a
 * C_AGGR collection. It is a Cat W report in Category Relationship, unlike the topology checks
 * around it.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.C_AGGR
{
    /// <summary>
    /// C_AGGR, 1625
    /// </summary>
    internal class AirareRunwayCAggr : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "1625"; }

        /// <inheritdoc/>
        public override string Descripton => "For each AIRARE or RUNWAY feature object associated using a C_AGGR collection object.";

        /// <inheritdoc/>
        public override string Message => "For each AIRARE or RUNWAY feature object is associated using a C_AGGR collection object.";

        /// <inheritdoc/>
        public override string XmlMessage => "AIRARE or RUNWAY is associated using a C_AGGR.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1625\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.8.12";

        /// <inheritdoc/>
        public override string Solution => "Encode association using C ASSO not C_AGGR.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.W;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Relationship;

        /// <summary>
        /// Internal, so only this assembly can create it. Every property it overrides returns a
        /// constant, so its text never depends on the object it is attached to.
        /// </summary>
        public AirareRunwayCAggr()
        {
        }
    }
}
