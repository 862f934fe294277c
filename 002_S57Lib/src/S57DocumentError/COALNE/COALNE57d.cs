/*
 * Defines fixed reports for coastline checks 57a to 57d and 1566. Each class only overrides
 * read-only text and classification: a check number, description, short and XML messages,
 * reference and suggested solution, all in Cat E and Category Topology. Nothing is computed except
 * in CoalneSlconsBoundaryOnLand, whose XML message includes the class name of the S57Object held
 * by the instance. The checks split coastline cases between them: 57a and 57d by whether CATCOA is
 * 7, and 57b and 57c by how LNDARE lies on both sides.
 */
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentError.COALNE
{
    /// <summary>
    /// COALNE, 57d
    /// </summary>
    public class CoalneMangrove : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "57d"; }

        /// <inheritdoc/>
        public override string Descripton => "For each COALNE feature object where CATCOA is Equal to 7 (mangrove) which is not COINCIDENT with a LNDARE feature object OR is not coincident with a VEGATN feature object of geometric primitive area where CATVEG is Equal to 7 (mangroves) AND is not WITHIN a LNDARE feature object of geometric primitive area.";

        /// <inheritdoc/>
        public override string Message => "Mangrove COALNE object not bounding LNDARE or mangrove VEGATN area.";

        /// <inheritdoc/>
        public override string XmlMessage => "COALNE edge is not coincident with the boundaries of a LNDARE or VEGATN area with CATVEG = 7 (mangrove).";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 57d\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.7.11";

        /// <inheritdoc/>
        public override string Solution => "Ensure that mangrove COALNE coincides with LNDARE or mangrove VEGATN boundary.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.E;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Check 57d covers only coastline with CATCOA 7, the counterpart of 57a. Its description
        /// allows coincidence with either LNDARE or a VEGATN area with CATVEG 7, so the message and
        /// solution name both. Every instance returns identical text, since no property depends on
        /// state.
        /// </summary>
        public CoalneMangrove()
        {
        }
    }

    /// <summary>
    /// COALNE, 57a
    /// </summary>
    public class CoalneNoLndare : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "57a"; }

        /// <inheritdoc/>
        public override string Descripton => "For each COALNE feature object where CATCOA is Not equal to 7 (mangrove) which is not COINCIDENT with a LNDARE feature object AND is not WITHIN a LNDARE feature object of geometric primitive area.";

        /// <inheritdoc/>
        public override string Message => "COALNE object not bounding LNDARE.";

        /// <inheritdoc/>
        public override string XmlMessage => "COALNE edge is not coincident with the boundary of a LNDARE.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 57a\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.5";

        /// <inheritdoc/>
        public override string Solution => "Ensure that COALNE coincides with LNDARE boundary.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.E;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Check 57a covers coastline with CATCOA not 7 and accepts only LNDARE as the bounding
        /// area, unlike 57d, which also accepts mangrove VEGATN. Its reference cites a different
        /// catalogue section from 57d's.
        /// </summary>
        public CoalneNoLndare()
        {
        }
    }

    /// <summary>
    /// COALNE, 1566
    /// </summary>
    internal class CoalneSlconsBoundaryOnLand : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "1566"; }

        /// <inheritdoc/>
        public override string Descripton => "For each edge of a COALNE or SLCONS feature object of geometric primitive line which is COINCIDENT with a RIVERS, CANALS, LAKARE, DOCARE, DRYDOC or LOKBSN feature object AND is not COINCIDENT with a DEPARE, DRGARE, UNSARE, PONTON, FLODOC or HULKES feature object.";

        /// <inheritdoc/>
        public override string Message => "COALNE or SLCONS object used as the boundary of objects on land.";

        /// <inheritdoc/>
        public override string XmlMessage => "" + S57Object.ClassName() + " is a boundary to features on land.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1566\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.5, 4.6.6.1 and 4.6.6.3";

        /// <inheritdoc/>
        public override string Solution => "Remove COALNE or SLCONS object.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.E;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Internal, so only code in the same assembly can create it. XmlMessage is an expression
        /// body, so it calls S57Object.ClassName() each time it is read and reflects whichever
        /// object is assigned at that moment. The text can therefore name COALNE or SLCONS,
        /// matching the two classes the description covers, while Message and Solution stay fixed.
        /// </summary>
        public CoalneSlconsBoundaryOnLand()
        {
        }
    }

    /// <summary>
    /// COALNE, 57c
    /// </summary>
    public class CoalneTwoLndare : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "57c"; }

        /// <inheritdoc/>
        public override string Descripton => "For each COALNE feature object which is COINCIDENT with LNDARE feature objects on both sides where not one of them has CONDTN is Equal to 1 (under construction) OR 3 (under reclamation) OR 5 (planned construction).";

        /// <inheritdoc/>
        public override string Message => "COALNE is coincident with LNDARE objects on both sides.";

        /// <inheritdoc/>
        public override string XmlMessage => "COALNE edge is coincident with the boundaries of two LNDARE areas.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 57c\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.10";

        /// <inheritdoc/>
        public override string Solution => "Remove COALNE or amend CONDTN values.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.E;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Check 57c describes a coastline with LNDARE on both sides where none has CONDTN 1, 3 or
        /// 5. It shares its Solution text with 57b, since both ask to remove the coastline or amend
        /// CONDTN.
        /// </summary>
        public CoalneTwoLndare()
        {
        }
    }

    /// <summary>
    /// COALNE, 57b
    /// </summary>
    public class CoalneWithinLndare : Errors.Error
    {
        /// <inheritdoc/>
        public override string No { get => "57b"; }


        /// <inheritdoc/>
        public override string Descripton => "For each COALNE feature object which is WITHIN a LNDARE feature object of geometric primitive area OR is COINCIDENT with LNDARE feature objects on both sides AND is COINCIDENT with a SLCONS or DRYDOC feature object where CONDTN is Not equal to 1 (under construction) OR 3 (under reclamation) OR 5 (planned construction).";

        /// <inheritdoc/>
        public override string Message => "COALNE is within a LNDARE or is coincident with a permanent SLCONS or DRYDOC object.";

        /// <inheritdoc/>
        public override string XmlMessage => "COALNE edge is within a LNDARE or coincident with a permanent SLCONS or DRYDOC.";

        /// <inheritdoc/>
        public override string XmlReference => "S-58, Ed. 6.1.0, check 57b\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 3.1.0, § 4.6.10";

        /// <inheritdoc/>
        public override string Solution => "Remove COALNE or amend CONDTN values.";

        /// <inheritdoc/>
        public override Errors.Cat Cat => Errors.Cat.E;

        /// <inheritdoc/>
        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// Check 57b adds two cases to the both-sides pairing of 57c: a coastline WITHIN a LNDARE,
        /// and coincidence with a permanent SLCONS or DRYDOC. Its XML message names both cases in
        /// one sentence.
        /// </summary>
        public CoalneWithinLndare()
        {
        }
    }
}
