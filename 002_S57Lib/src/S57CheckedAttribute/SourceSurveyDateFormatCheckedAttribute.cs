/*
 * Validates the survey date attributes of one S57 object and returns every format error found, or
 * null when there are none. SORDAT is read through the generic attribute list, while SUREND and
 * SURSTA come from the object's ISur properties. Each value goes through IBaseDate.IsValid, and
 * each failure adds a SourceSurveyDateFormat error holding the attribute and its raw value.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57CheckedAttribute
{
    public class SourceSurveyDateFormatCheckedAttribute : S57ObjectCheckedListAttribute
    {
        protected List<Error> errors { get; set; } = new List<Error>();
        internal override List<Error> Check(S57Object s57Object)
        {
            // Reset on every call so that errors from a previously checked object never carry over
            // into this object's result.
            errors = new List<Error>();
            if (s57Object.Attributes.HasKnown(Attr.SORDAT))
            {
                if (!IBaseDate.IsValid(s57Object.Attributes[Attr.SORDAT]))
                {
                    errors.Add(new SourceSurveyDateFormat()
                    {
                        S57Object = s57Object,
                        Attr = Attr.SORDAT,
                        FieldValue = s57Object.Attributes[Attr.SORDAT],
                        ExpectedFormat = "CCYYMMDD | CCYYMM | CCYY"
                    });
                }
            }

            var surObject = s57Object as ISur;
            if (surObject is not null)
            {
                if (surObject.SUREND is not null)
                {
                    if (!IBaseDate.IsValid(surObject.SUREND))
                    {
                        errors.Add(new SourceSurveyDateFormat()
                        {
                            S57Object = s57Object,
                            Attr = Attr.SUREND,
                            FieldValue = surObject.SUREND,
                            ExpectedFormat = "CCYYMMDD | CCYYMM | CCYY"
                        });
                    }
                }
                else if (surObject.SURSTA is not null)
                {
                    if (!IBaseDate.IsValid(surObject.SURSTA))
                    {
                        errors.Add(new SourceSurveyDateFormat()
                        {
                            S57Object = s57Object,
                            Attr = Attr.SURSTA,
                            FieldValue = surObject.SURSTA,
                            ExpectedFormat = "CCYYMMDD | CCYYMM | CCYY"
                        });
                    }
                }
            }

            // An empty list is returned as null, so an object with no errors yields null rather
            // than an empty list.
            return errors.Count>0? errors: null;
        }
    }
}
