/*
 * Describes the area error for a ring that is not a valid LinearRing, keeping the ring's FSPT list
 * when one is given. Its Message is in Russian. It uses No "0" with empty Description, Solution
 * and XML texts.
 */
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    public class AreaLinearRingValid : Errors.Error
    {
        public AreaLinearRingValid(List<FSPT> fSPTS)
        {
            FSPTS = fSPTS;
        }
        public AreaLinearRingValid()
        {
        }

        public readonly List<FSPT> FSPTS;

        public override string No => "0";
        public override string Descripton => string.Empty;
        /// <summary>
        /// Russian text stating that the LinearRing is not valid.
        /// </summary>
        public override string Message => "Не валидной LinearRing";
        public override string Solution => string.Empty;
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string ObjectsText
        {
            get
            {
                // Pointers are joined after the header with two leading spaces each, all on one
                // line.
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
