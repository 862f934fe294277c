/*
 * Error whose Russian message says a VC record must have one SG2D point, the same
 * single-coordinate rule VCAnalizer applies. It has number 0 and empty texts.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError
{
  public class VeSG2DSCount : Error
  {
    public override string No => "0";

    public override string Descripton => string.Empty;

    public override string Message => "У VC должна быть одна точка SG2D";

    public override string Solution => string.Empty;

    public override Cat Cat => Cat.C;

    public override string ObjectsText => string.Empty;

    public override string XmlMessage => string.Empty;

    public override string XmlReference => string.Empty;

    public override Category Category => Category.Topology;
  }
}
