/*
 * Base for list-valued validators: subclasses supply Check for one code, and this class applies it
 * to a List<int> or to a single int.
 */
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Attribute
{
    public abstract class ListValidationAttribute : ValidationAttribute
    {
        /// <summary>
        /// Null passes and an empty list passes; otherwise the first code that fails Check ends the
        /// loop with false.
        /// </summary>
        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            foreach (int i in (List<int>)value)
                if (!Check(i))
                    return false;
            return true;
        }

        /// <summary>
        /// Applies the same per-code rule to one bare int, without the list cast.
        /// </summary>
        public bool IsValidInt(int value)
        {
            return Check(value);
        }
        protected abstract bool Check(int i);
    }
}
