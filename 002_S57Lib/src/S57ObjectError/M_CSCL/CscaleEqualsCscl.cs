/*
 * Defines, through constant Error overrides, the finding on an M_CSCL whose CSCALE repeats the
 * DSPM CSCL value; the class holds no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_CSCL
{
public class CscaleEqualsCscl : Error
{
    public override string No => "1550";
    public override string Descripton => "For each M_CSCL meta object where CSCALE is Equal to the value of CSCL subfield of the DSPM field.";
    public override string Message => "CSCALE of M_CSCL object is equal to the value given CSCL subfield of the DSPM field.";
    public override string XmlMessage => "CSCALE is equal to DSPM/CSCL.";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1550\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.6";
    public override string Solution => "Remove unnecessary M_CSCL object.";
    public override Cat Cat => Cat.E;

    /// <summary>
    /// Classed as Metadata, like the other checks here that compare against DSPM subfields or
    /// M_QUAL attributes.
    /// </summary>
    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Metadata;
}
}
