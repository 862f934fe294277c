using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    class: Producing agency FOID
    prefix: 7

    a) S-58 проверки (выполнялась перед конвертацией):
    подклассы:
        Producing agency FOID/AGEN<N> {N} (unknown agency) is not listed in S-62.
    N - AGEN
    */
    internal class InvalidFoidAgen : Error
    {
        /// <summary>
        /// Check number reported for this error; it matches the prefix in the header comment above.
        /// </summary>
        public override string No => "7";
        public override string Descripton => @"For each feature object with invalid AGEN, FIDN or FIDS values.";
        public override string Message => "Invalid values of AGEN, FIDN or FIDS.";
        /// <summary>
        /// Only AGEN is carried in Value and shown in the XML text, so it is the agency code that
        /// gets reported.
        /// </summary>
        public override string XmlMessage => string.Format(@"Producing agency FOID/AGEN {0} (unknown agency) is not listed in S-62.", this.Value);
        public override string XmlReference => "S-58, Ed. 6.1.0, check 7\nS-57, Ed. 3.1, Part 3 § 4.3.1 and 4.3.2";
        public override string Solution => "Amend AGEN, FIDN or FIDS value.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override Errors.Category Category => Errors.Category.DataModel;
        /// <summary>
        /// Declared ushort, so any agency code outside 0 to 65535 cannot be stored here.
        /// </summary>
        public ushort Value { get; set; }
        /// <summary>
        /// Overrides the base limit for this check to 12.
        /// </summary>
        public override int MaxVldNum => 12;
    }
}
