/*
 * Describes check 24, a SOUNDG that does not reference an SG3D field holding X, Y and Z values, as
 * constant texts in category DataModel.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SOUNDG
{
    /// <summary>
    /// With no access modifier this top-level class is internal, so only code in the same assembly
    /// can use it.
    /// </summary>
    class SoundgDoesntUse3DCoords : Error
    {
        public override string No => "24";
        public override string Descripton => "For each SOUNDG feature object which does not reference a SG3D field with X, Y and Z values.";
        public override string Message => "SOUNDG does not reference a SG3D field.";
        public override string XmlMessage => "SOUNDG is not encoded with three dimensional coordinates.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 24\nS-57, Ed. 3.1, Part 3 § 5.1.4.1";
        public override string Solution => "Amend coordinate type or values for SOUNDG.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.DataModel;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
