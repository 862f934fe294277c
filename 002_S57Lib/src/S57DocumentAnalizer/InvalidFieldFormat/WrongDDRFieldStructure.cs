/*
 * Compares the subfield label lists of the DDR descriptions for DSPM, SG2D and DSID with fixed
 * expected lists. Each mismatch adds an error that quotes both the found and the expected
 * structure. Every field is handled the same way: its bytes are decoded as UTF-8, split on the
 * 0x1F unit terminator, and the second part is compared. A missing DDR, a missing field or a
 * description with fewer than two parts produces no error.
 */
using S57Lib.Errors;
using S57Lib.S57DocumentError.InvalidFieldFormat;
using System.Text;

namespace S57Lib.S57DocumentAnalizer.InvalidFieldFormat
{
    /// <summary>
    /// Searches the  S57 document for wrong DDR field structures. Correct structures are:
    ///
    ///DSPM RCNM!RCID!HDAT!VDAT!SDAT!CSCL!DUNI!HUNI!PUNI!COUN!COMF!SOMF!COMT
    ///
    ///SG2D *YCOO!XCOO
    ///
    ///DSID RCNM!RCID!EXPP!INTU!DSNM!EDTN!UPDN!UADT!ISDT!STED!PRSP!PSDN!PRED!PROF!AGEN!COMT
    /// </summary>
    public class WrongDDRFieldStructure : DocumentAnalizer
    {
        public WrongDDRFieldStructure(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            if(this.S57Tree.Ddr == null)
            {
                return true;
            }
            if (this.S57Tree.Ddr.fields.ContainsKey("DSPM"))
            {
                // Part 1 of the split is the label list, such as RCNM!RCID!...; the comparison is
                // exact, so any difference in order, case, spacing or label count is reported.
                string s = Encoding.UTF8.GetString(this.S57Tree.Ddr.fields["DSPM"], 0, this.S57Tree.Ddr.fields["DSPM"].Length);
                string[] ss = s.Split('\x001F');
                if (ss.Length >= 2)
                {
                    if (ss[1] != "RCNM!RCID!HDAT!VDAT!SDAT!CSCL!DUNI!HUNI!PUNI!COUN!COMF!SOMF!COMT")
                    {
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.WrongDDRFieldStructure { SpecialXmlMessage = "DDR field structure for DSPM is " + ss[1] + ". Expected RCNM!RCID!HDAT!VDAT!SDAT!CSCL!DUNI!HUNI!PUNI!COUN!COMF!SOMF!COMT." });
                    }
                }

            }
            // The three checks are independent, so a mismatch in one field does not stop the
            // others.
            if (this.S57Tree.Ddr.fields.ContainsKey("SG2D"))
            {
                string s = Encoding.UTF8.GetString(this.S57Tree.Ddr.fields["SG2D"], 0, this.S57Tree.Ddr.fields["SG2D"].Length);
                string[] ss = s.Split('\x001F');
                if (ss.Length >= 2)
                {
                    // Unlike the other two fields, SG2D keeps its leading asterisk in the expected
                    // text, so a description without it is also a mismatch.
                    if (ss[1] != "*YCOO!XCOO")
                    {
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.WrongDDRFieldStructure { SpecialXmlMessage = "DDR field structure for SG2D is " + ss[1] + ". Expected *YCOO!XCOO." });
                    }
                }            }
            if (this.S57Tree.Ddr.fields.ContainsKey("DSID"))
            {
                string s = Encoding.UTF8.GetString(this.S57Tree.Ddr.fields["DSID"], 0, this.S57Tree.Ddr.fields["DSID"].Length);
                string[] ss = s.Split('\x001F');
                if (ss.Length >= 2)
                {
                    if (ss[1] != "RCNM!RCID!EXPP!INTU!DSNM!EDTN!UPDN!UADT!ISDT!STED!PRSP!PSDN!PRED!PROF!AGEN!COMT")
                    {
                        this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.WrongDDRFieldStructure { SpecialXmlMessage = "DDR field structure for DSID is " + ss[1] + ". Expected RCNM!RCID!EXPP!INTU!DSNM!EDTN!UPDN!UADT!ISDT!STED!PRSP!PSDN!PRED!PROF!AGEN!COMT." });
                    }
                }
            }
            return true;
        }
    }
}
