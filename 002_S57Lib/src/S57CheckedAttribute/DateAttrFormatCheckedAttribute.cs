/*
 * Checks the format of the date attributes on one object: DATEND and DATSTA through
 * IBaseDate.IsValid when the object implements IDate, and PEREND and PERSTA through IPer.IsValid
 * when it implements IPer. An object implementing both can yield up to four DateAttrFormat errors,
 * each carrying the bad value and the accepted formats. Null values are treated as absent and are
 * not checked. The method returns null instead of an empty list when nothing is wrong.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;
using S57Lib.Errors;

namespace S57Lib.S57CheckedAttribute
{
    /// <summary>
    /// DATEND, DATSTA, PEREND, PERSTA : ERROR - Invalid attribute field
    /// </summary>
    public class DateAttrFormatCheckedAttribute : S57ObjectCheckedListAttribute
    {
        /// <summary>
        /// The list is a field of the instance and is replaced at the start of each call, so each
        /// call returns only the errors of its own object.
        /// </summary>
        protected List<Error> errors { get; set; } = new List<Error>();
        internal override List<Error>? Check(S57Object s57Object)
        {
            // A fresh list is assigned rather than cleared, so a list returned by an earlier call
            // keeps its contents.
            errors = new List<Error>();
            if (s57Object is IDate u)
            {
                if (u.DATEND != null && !IBaseDate.IsValid(u.DATEND))
                {
                    errors.Add(new DateAttrFormat
                    {
                        S57Object = s57Object,
                        Attr = Attr.DATEND,
                        FieldValue = u.DATEND,
                        ExpectedFormat = "CCYYMMDD | CCYYMM | CCYY"
                    });
                }
                
                if (u.DATSTA != null && !IBaseDate.IsValid(u.DATSTA))
                {
                    errors.Add(new DateAttrFormat
                    {
                        S57Object = s57Object,
                        Attr = Attr.DATSTA,
                        FieldValue = u.DATSTA,
                        ExpectedFormat = "CCYYMMDD | CCYYMM | CCYY"
                    });
                }
            }

            if (s57Object is IPer t)
            {
                // Periodic dates use a different validator and different accepted formats than the
                // DATSTA and DATEND pair above.
                if (t.PEREND != null && !IPer.IsValid(t.PEREND))
                {
                    errors.Add(new DateAttrFormat
                    {
                        S57Object = s57Object,
                        Attr = Attr.PEREND,
                        FieldValue = t.PEREND,
                        ExpectedFormat = "CCYYMMDD | --MMDD | --MM"
                    });
                }
                
                if (t.PERSTA != null && !IPer.IsValid(t.PERSTA))
                { 
                    errors.Add(new DateAttrFormat
                    {
                        S57Object = s57Object,
                        Attr = Attr.PERSTA,
                        FieldValue = t.PERSTA,
                        ExpectedFormat = "CCYYMMDD | --MMDD | --MM"
                    });
                }
            }

            // Null, not an empty list, signals no errors, unlike the master and slave date check,
            // which always returns a list.
            if (errors.Count > 0)
            {
                return errors;
            }
            return null;
        }
    }
}
