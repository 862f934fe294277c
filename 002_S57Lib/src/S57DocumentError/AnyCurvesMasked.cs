/*
 * Defines check 71b for line features with at least one masked edge. Unlike the area check 71a, it
 * fires on any single masked edge and is classed Cat.E rather than Cat.W.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class AnyCurvesMasked : S57Lib.Errors.Error
    {
        public override string No => "71b";

        public override string Descripton => "For each feature object of geometric primitive line which has any edges masked (that is MASK is Equal to 1 (mask)).";

        public override string Message => "Line object with masked edges.";

        public override string XmlMessage => "Line feature has one or more of its edges masked.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 71b";

        public override string Solution => "Remove masking from line object.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
