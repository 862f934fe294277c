using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    public class InvalidProducingAgency : Error
    {
        public override string No => "1518a";

        public override string Descripton => "If the AGEN subfield of the DSID field is not one of the " +
            "values listed in S-62 sections I and II.";

        public override string Message => "Producing Agency code is not a valid S- 62 value.";

        /// <summary>
        /// Interpolation prints a null ProducerName as empty, giving "()" after the code.
        /// </summary>
        public override string XmlMessage => $"Producing agency DSID/AGEN {Num} ({ProducerName}) is not listed in " +
            "S-62 sections 1 or 2.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1518a\n" +
            "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.2.1";

        public override string Solution => "Amend AGEN subfield to a valid S-62 value.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Metadata;

        public ushort Num { get; set; }

        public string ProducerName { get; set; }

        public DSID DSID { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
