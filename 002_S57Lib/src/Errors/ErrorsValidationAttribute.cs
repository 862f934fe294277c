/*
 * Data-annotation check that fails whenever the Error collection it marks holds any entry, and
 * puts each entry's type name and Text() on its own line of ErrorMessage.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.Errors
{
    public class ErrorsValidationAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var list = (IReadOnlyCollection<Error>)value;
            if (list.Count > 0)
            {
                var str = string.Empty;
                foreach (var l in list)
                {
                    str += $"{l.GetType().Name} {l.Text()}\n";
                }
                this.ErrorMessage = str;
                return false;
            }
            return true;
        }
    }
}
