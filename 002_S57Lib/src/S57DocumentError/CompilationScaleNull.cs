/*
 * Describes the error for a DSPM record whose compilation scale CSCL is empty, pairing constant
 * texts with a settable DSPM property.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class CompilationScaleNull : Error
    {
        /// <summary>
        /// Empty constructor; any state is supplied through the property setters after
        /// construction.
        /// </summary>
        public CompilationScaleNull()
        {
        }

        public override string No => "1549";
        public override string Descripton => "If the value of CSCL subfield of the DSPM field is Null.";
        public override string Message => "CSCL is not populated with a value.";
        /// <summary>
        /// The message treats a null CSCL and a value of 0 as the same condition.
        /// </summary>
        public override string XmlMessage => "Compilation scale DSPM/CSCL is null (0).";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1549\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.6";
        public override string Solution => "Populate CSCL with an appropriate value.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Metadata;
        public S57Lib.Object.DSPM DSPM { get; set; }
        public override Group Group => Group.Dataset_Entries;
    }
}
