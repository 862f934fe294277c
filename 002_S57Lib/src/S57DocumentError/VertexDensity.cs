/*
 * Report texts for check 571, raised when an edge has vertices denser than 0.3 mm at compilation
 * scale. It overrides Group and sets MaxVldNum to 200, as SoteNoDataLimit also does.
 */
namespace S57Lib.S57DocumentError
{
    public class VertexDensity : Errors.Error
    {
        public override string No => "571";

        public override string Descripton => 
            "For each edge which contains vertices at a density Greater than 0.3mm at compilation scale.";

        public override string Message => "Vertex density exceeds the allowable tolerance.";

        /// <summary>
        /// Only XmlMessage mentions that at most 10 are shown; the other texts leave that limit
        /// out.
        /// </summary>
        public override string XmlMessage => "Vertex density exceeds allowable tolerance of 0.3 mm at compilation scale (maximum of 10 shown).";

        public override string XmlReference =>
            "S-58, Ed. 6.1.0, check 571\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.8";

        public override string Solution => "Generalise edge(s).";

        public override Errors.Cat Cat => Errors.Cat.W;
        public override Errors.Category Category => Errors.Category.Topology;
        public override Errors.Group Group => Errors.Group.Feature_and_Geometry_Entries;
        public override int MaxVldNum => 200;
    }
}
