/*
 * Reports an attribute subfield value outside its legal range, carrying the subfield name and
 * integer value that ObjectsText formats into the per-object text.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class SubfieldValueRange : Error
    {
        /// <summary>
        /// Name stays a writable public field while Value is readonly, so only Value is fixed once
        /// the constructor finishes.
        /// </summary>
        public string Name;
        public readonly int Value;

        public SubfieldValueRange(string name, int value)
        {
            Name=name;
            Value=value;
        }

        /// <summary>
        /// Being private, this constructor keeps code outside the class from creating an instance
        /// without a name and value.
        /// </summary>
        private SubfieldValueRange()
        {
        }

        public override string No => "26b";
        public override string Descripton => @"For each subfield value which is not within the legal range for attribute values (for attribute values of type ""float"", the resolution given in the format statement by the integer part (e.g. XX.X) must not be checked).";
        public override string Message => @"Subfield value outside of the permitted range for an attribute value.";
        public override string Solution => @"Amend subfield value to permitted attribute value.";
        public override Cat Cat => Cat.C;
        /// <summary>
        /// Rebuilt on each read from the current Name and Value, so a later change to Name shows up
        /// here.
        /// </summary>
        public override string ObjectsText { get => $"Для {Name} недопустимо {Value}"; }
        public override string XmlMessage => "";
        public override string XmlReference => "";
        public override Category Category => Category.Attribute;
    }
}
