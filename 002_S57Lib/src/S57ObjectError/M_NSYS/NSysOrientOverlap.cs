/*
 * Supplies the constant texts and classification for two overlapping M_NSYS objects that both have
 * ORIENT. As a stateless Error subclass, it only describes the finding.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_NSYS
{
public class NSysOrientOverlap : Error
{
    public override string No => "1728";
    public override string Descripton => "For each M_NSYS meta object where ORIENT is Known which OVERLAPS or is WITHIN another meta M_NSYS object where ORIENT is Known.";
    public override string Message => "M_NSYS objects with ORIENT values overlap.";
    public override string XmlMessage => "M_NSYS with a defined value for ORIENT overlaps another M_NSYS with a defined value for ORIENT.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1728\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.2";
    public override string Solution => "Amend limits of M_NSYS objects to remove overlap.";
    /// <summary>
    /// Pairs Cat.E with the Topology category, as the two LNDELV checks and SoundingDatumOverlap
    /// also do.
    /// </summary>
    public override Cat Cat => Cat.E;
    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Topology;
}
}
