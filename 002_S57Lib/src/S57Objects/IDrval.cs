using S57Lib.S57Attribute;

namespace S57Lib.S57Objects {
    /// <summary>
    /// Null means the attribute is absent, which differs from a depth of zero.
    /// </summary>
    public interface IDrval {
        Double? DRVAL1 {
            get;
            set;
        }

        Double? DRVAL2 {
            get;
            set;
        }

        // The feature members that error reports take from a depth-range feature.
        Object.Feature.FRID FRID {
            get;
        }

        string Description {
            get;
        }

        string ClassName();
    }
}
