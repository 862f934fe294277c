/*
 * Supplies the constant data for an M_SDAT that overlaps or is covered by another M_SDAT, as a
 * stateless Error subclass.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_SDAT
{
public class SoundingDatumOverlap : Error
{
    public override string No => "1508";
    public override string Descripton => "For each M_SDAT meta object which OVERLAPS OR is COVERED_BY another M_SDAT meta object.";
    public override string Message => "M_SDAT objects overlap.";
    public override string XmlMessage => "M_SDAT features overlap.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1508\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.3";
    public override string Solution => "Edit M_SDAT objects so that they do not overlap.";
    public override Cat Cat => Cat.E;
    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Topology;
    /// <summary>
    /// Overrides Group as SoundingDatumVdat does, so both M_SDAT findings fall in the same group.
    /// </summary>
    public override Group Group => Group.Feature_and_Geometry_Entries;
}
}
