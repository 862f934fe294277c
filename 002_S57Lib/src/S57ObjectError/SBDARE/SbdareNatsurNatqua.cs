/*
 * Reports for malformed NATSUR strings on SBDARE: a separator count that differs from NATQUA
 * (1673d), rock as the surface layer (1673e), and a leading, trailing or doubled separator (1673b,
 * 1673c). The last two derive from the abstract SbdareNatsurUnknown, which fixes No, XmlReference
 * and the title, so both appear under one combined entry while PdfNo tells them apart.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SBDARE
{
    public class SbdareNatsurNatqua : Error
    {
        public override string No => "1673d";

        public override string Descripton => "For each SBDARE feature object where NATSUR contains commas or slashes " +
                                             "AND the total of these does Not equal number of commas and slashes contained in NATQUA.";
        public override string Message => 
            "The number of commas and slashes in NATSUR is different from the number of commas and slashes in NATQUA.";

        public override string XmlMessage => "NATSUR and NATQUA contain different number of values.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1673d" + "\n" +
                                   "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 7.1";

        public override string Solution => "Ensure appropriate commas or slashes are used to separate values.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }

    public class SbdareNatsurRockSurface : Error
    {
        public override string No => "1673e";

        public override string Descripton => "For each SBDARE feature object where NATSUR contains ‘9/ ‘.";

        public override string Message => "NATSUR contains ‘9/ ‘. (Rock is encoded as the surface layer, it should be underlying).";

        public override string XmlMessage => "NATSUR has 9 (Rock) as its surface layer.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1673e" + "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 7.1";

        public override string Solution => "Remove or amend inappropriate NATSUR contents.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }

    /// <summary>
    /// Abstract base for the 1673b and 1673c variants. Its constructor sets SpecialTitle to this
    /// class's name, so every subclass instance carries the same title without setting it itself.
    /// </summary>
    public abstract class SbdareNatsurUnknown : Error
    {
        public SbdareNatsurUnknown()
        {
            SpecialTitle=nameof(SbdareNatsurUnknown);
        }

        /// <summary>
        /// Sealed, so neither subclass can replace the combined number or reference; each differs
        /// only by PdfNo and its own texts.
        /// </summary>
        public override sealed string No => "1673b and 1673c";

        public override sealed string XmlReference => "S-58, Ed. 6.1.0, checks 1673b and 1673c" + "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 7.1";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
    }

    public class SbdareNatsurUnknown1 : SbdareNatsurUnknown
    {
        public override string PdfNo => "1673b";

        public override string Descripton => "For each SBDARE feature object where NATSUR starts or ends with a comma or slash.";

        public override string Message => "NATSUR starts or ends with a comma or slash.";

        public override string XmlMessage => "NATSUR contains an unknown value.";

        public override string Solution => "Remove unnecessary comma or slash from NATSUR value.";
        public int Value { get; set; }
    }

    /// <summary>
    /// Its XmlMessage matches SbdareNatsurUnknown1's word for word, so only PdfNo, Descripton,
    /// Message and Solution distinguish the two reports.
    /// </summary>
    public class SbdareNatsurUnknown2 : SbdareNatsurUnknown
    {
        public override string PdfNo => "1673c";

        public override string Descripton => "For each SBDARE feature object where NATSUR contains ‘,,’ OR ‘//’.";

        public override string Message => "Consecutive comma or slash within NATSUR.";

        public override string XmlMessage => "NATSUR contains an unknown value.";

        public override string Solution => "Remove unnecessary comma or slash from NATSUR value.";
        public int Value { get; set; }
    }
}
