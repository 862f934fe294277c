using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    /// <summary>
    /// Survey start and end are held as strings and are not parsed into dates here.
    /// </summary>
    internal interface ISur : IBaseDate {
        /// <summary>Date/Time when survey terminated</summary>
        string SUREND {
            get;
            set;
        }

        /// <summary>Date/Time when survey began </summary>
        string SURSTA {
            get;
            set;
        }
    }
}
