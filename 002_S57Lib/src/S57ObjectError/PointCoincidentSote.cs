/*
 * Describes the report for a point OBSTRN, UWTROC or WRECKS feature that touches an edge of a
 * DEPARE, DRGARE or UNSARE area. Every member returns fixed text, with Cat.C and
 * Category.Topology, and the solution moves the area geometry rather than the point.
 */
namespace S57Lib.S57ObjectError
{
    public class PointCoincidentSote : Errors.Error
    {
        public override string No => "1804";

        public override string Descripton => "For each OBSTRN, UWTROC or WRECKS feature object of geometric primitive point which TOUCHES an edge of a DEPARE, DRGARE or UNSARE feature object.";

        public override string Message => "Point object touches an edge between Group 1 objects.";

        public override string XmlMessage => "Point feature is coincident with the boundary of a Skin of the Earth feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1804\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.1";

        public override string Solution => "Amend Group 1 object geometry so that it does not touch the point object.";

        public override Errors.Cat Cat => Errors.Cat.C;

        public override Errors.Category Category => Errors.Category.Topology;
    }
}
