/*
 * Validates the TIMSTA and TIMEND attributes of ITime objects with ITime.IsValid and collects one
 * TimeAttrFormat error per malformed value, so one object can yield zero, one or two errors.
 * Non-ITime objects and null values are skipped, and an empty result is returned as null.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;


namespace S57Lib.S57CheckedAttribute
{
    public class TimeAttrFormatCheckedAttribute : S57ObjectCheckedListAttribute
    {

        protected List<Error> errors { get; set; } = new List<Error>();
        internal override List<Error> Check(S57Object s57Object)
        {
            // A fresh list on each call keeps the results of one object apart from the next.
            errors = new List<Error>();
            if (s57Object is ITime timeObject)
            {
                if (timeObject.TIMEND is not null && ITime.IsValid(timeObject.TIMEND) == false)
                {
                    errors.Add(new TimeAttrFormat()
                    {
                        S57Object = s57Object,
                        Attr = Attr.TIMEND,
                        FieldValue = timeObject.TIMEND,
                        ExpectedFormat = "CCYYMMDDThhmmss"
                    });
                }

                // Checked independently of TIMEND, so both errors are reported when both values
                // are malformed.
                if (timeObject.TIMSTA is not null && ITime.IsValid(timeObject.TIMSTA) == false)
                {
                    errors.Add(new TimeAttrFormat()
                    {
                        S57Object = s57Object,
                        Attr = Attr.TIMSTA,
                        FieldValue = timeObject.TIMSTA,
                        ExpectedFormat = "CCYYMMDDThhmmss"
                    });
                }
            }

            return errors.Count > 0 ? errors : null;
        }
    }
}
