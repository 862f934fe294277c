/*
 * Defines, through constant Error overrides, the finding on an M_SDAT whose VERDAT repeats the
 * DSPM SDAT value. It mirrors the DSPM comparison in CscaleEqualsCscl.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_SDAT
{
public class SoundingDatumVdat : Error
{
    public override string No => "1511";
    public override string Descripton => "For each M_SDAT meta object where VERDAT is Equal to the value of the SDAT subfield of the DSPM field.";
    public override string Message => "M_SDAT object has the same VERDAT as in the SDAT subfield of the DSPM.";
    public override string XmlMessage => "VERDAT is equal to DSPM/SDAT.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1511\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.3";
    /// <summary>
    /// Offers two remedies, removing the object or changing VERDAT, where CscaleEqualsCscl suggests
    /// only removal.
    /// </summary>
    public override string Solution => "Remove M_SDAT object or amend value of VERDAT.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Metadata;
    public override Group Group => Group.Feature_and_Geometry_Entries;
}
}
