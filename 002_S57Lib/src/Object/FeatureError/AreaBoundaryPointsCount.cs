/*
 * Describes the area error for a ring with too few points, keeping that ring's FSPT list. Its
 * Message is in Russian and says a closed line needs more than two points. It uses No "0", and its
 * Description, Solution and XML texts are empty.
 */
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    public class AreaBoundaryPointsCount : Errors.Error
    {
        public AreaBoundaryPointsCount(List<FSPT> fSPTS)
        {
            FSPTS = fSPTS;
        }
        private AreaBoundaryPointsCount()
        {
        }

        public readonly List<FSPT> FSPTS;

        public override string No => "0";
        public override string Descripton => string.Empty;
        public override string Message => "Колличество точек в замкнутой прямой должно быть больше 2";
        public override string Solution => string.Empty;
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string ObjectsText
        {
            get
            {
                // Pointers follow the header, each prefixed by two spaces on a single line, so [a,
                // b] gives "LinearRing:\n  a  b".
                string s = "LinearRing:\n";
                foreach (var item in FSPTS) s += $"  {item}";
                return s;
            }
        }
        public override string XmlMessage => string.Empty;
        public override string XmlReference => string.Empty;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
