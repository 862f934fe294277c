/*
 * Checks the DDR field descriptions of permitted fields by splitting each one into its subfield
 * labels and its expanded format controls. Counts are compared with fixed expectations for a few
 * fields. Each labelled subfield with a known format is then compared, position by position, with
 * its required control. Findings are appended to the tree's error list, and fields that are not
 * permitted or that do not split into three parts are skipped.
 */
using S57Lib.Errors;
using S57Lib.S57DocumentError.InvalidFieldFormat;
using System.Text;

namespace S57Lib.S57DocumentAnalizer.InvalidFieldFormat
{
    /// <summary>
    /// Searches the S57 document DDR for invalid format controls and for wrong numbers of
    /// format controls and subfields of the permitted fields.
    /// </summary>
    public class InvalidDDRFormatControl : DocumentAnalizer
    {
        /// <summary>
        /// Gives the required format control for each subfield label; it applies in any permitted
        /// field that has a subfield with that label.
        /// </summary>
        private static Dictionary<string, string> CorrectFormats = new Dictionary<string, string>()
        {
            {"RCNM","b11" },
            {"NAME","B(40)" },
            {"AGEN","b12" },
            {"MASK","b11" },
            {"ORNT","b11" },
            {"TOPI","b11" },
            {"USAG","b11" }
        };
        /// <summary>
        /// Gives the expected subfield count for each field; fields absent here get no count check.
        /// </summary>
        private static Dictionary<string, int> FieldCount = new Dictionary<string, int>()
        {
            {"DSPM",13 },
            {"SG3D",3 },
            {"SG2D",2 }
        };

        public static List<string> PermittedFields = new List<string>
        {
                 "0000","0001","DSID", "DSSI", "DSPM", "FRID", "FOID", "ATTF","NATF", "FFPC",
                 "FFPT", "FSPC", "FSPT", "VRID", "ATTV",
            "VRPC","VRPT","SGCC", "SG2D", "SG3D"
        };

        public InvalidDDRFormatControl(S57Tree s57Tree) : base(s57Tree) { }
        public override bool Analize()
        {
            if (this.S57Tree.Ddr == null)
            {
                return true;
            }
            foreach (var kv in this.S57Tree.Ddr.fields)
            {
                if (PermittedFields.Contains(kv.Key))
                {
                    string s = Encoding.UTF8.GetString(kv.Value, 0, kv.Value.Length);
                    // Descriptions are split on the 0x1F unit terminator, and only those yielding
                    // exactly three parts are examined: part 1 holds the labels and part 2 the
                    // format controls.
                    string[] ss = s.Split('\x001F');
                    if (ss.Length == 3)
                    {
                        List<string> formatControls = new List<string>();
                        // The outer parentheses are trimmed before splitting on commas, so
                        // "(b11,2b12,A)" gives b11, 2b12 and A.
                        string[] ffCtrl = ss[2].Trim('(').Trim(')').Split(',');
                        foreach (string ff in ffCtrl)
                        {
                            // A leading run of digits is a repeat count. For "2b12" the index is
                            // 1, the count is 2 and the format is b12, so the list becomes b11,
                            // b12, b12, A. An index of 0 or -1 (no leading digit, or digits only)
                            // keeps count 1 and the whole token.
                            int index = ff.ToList().FindIndex(c => !char.IsDigit(c));
                            int count = 1;
                            string format = ff;
                            if (index > 0)
                            {
                                if (int.TryParse(ff.Substring(0, index), out int i))
                                {
                                    count = i;
                                    format = ff.Substring(index, ff.Length - index);
                                }
                            }
                            for (int i = 0; i < count; i++)
                            {
                                formatControls.Add(format);
                            }
                        }

                        // A leading asterisk is dropped before splitting, so "*YCOO!XCOO" yields
                        // two labels, which matches the SG2D count of 2.
                        string[] fieldControls = ss[1].Trim('*').Split('!');
                        if (FieldCount.ContainsKey(kv.Key) && formatControls.Count != FieldCount[kv.Key])
                        {
                            this.S57Tree.Errors.Add(new WrongNumberOfDDRFormatControls { SpecialXmlMessage = string.Format("DDR for {0} contains format controls for {1} subfields. Expected {2}.", kv.Key, formatControls.Count, FieldCount[kv.Key]) });
                        }
                        if (FieldCount.ContainsKey(kv.Key) && fieldControls.Length != FieldCount[kv.Key])
                        {
                            this.S57Tree.Errors.Add(new WrongNumberOfDDRSubfields { SpecialXmlMessage = string.Format("DDR for {0} contains descriptions for {1} subfields. Expected {2}.", kv.Key, fieldControls.Length, FieldCount[kv.Key]) });
                        }
                        for (int i = 0; i < fieldControls.Length; i++)
                        {
                            // Labels and expanded controls are paired by position. The bound on i
                            // stops indexing past a shorter control list, so labels beyond it get
                            // no format check.
                            if (i < formatControls.Count && CorrectFormats.ContainsKey(fieldControls[i]) && formatControls[i] != CorrectFormats[fieldControls[i]])
                            {
                                this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidFieldFormat.InvalidDDRFormatControl
                                {
                                    SpecialXmlMessage =
                                    '\"' + formatControls[i] +
                                    " is an invalid format control for " + kv.Key + "/" +
                                    fieldControls[i] + ". Expected " + '\"' + CorrectFormats[fieldControls[i]] + "\"."
                                });
                            }
                        }
                    }
                }
            }
            return true;
        }
    }
}
