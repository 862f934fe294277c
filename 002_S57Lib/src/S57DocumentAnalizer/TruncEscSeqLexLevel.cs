/*
 * Checks the DDR's ATTF and NATF field bytes against the DSSI lexical levels AALL and NALL, and
 * adds a TruncEscSeqLexLevel error for each field whose escape value is one listed for a different
 * level. Each field is checked separately, so one tree can get zero, one or two errors.
 */
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;
using System.Text;

namespace S57Lib.S57DocumentAnalizer
{
  public class TruncEscSeqLexLevel : DocumentAnalizer
  {
    public TruncEscSeqLexLevel(S57Tree s57Tree) : base(s57Tree)
    { }


    public override bool Analize()
    {
      if (S57Tree.Ddr is null)
        return true;

      if (S57Tree.DSSI is null)
        return true;

      // The list index is the lexical level, so a level of 1 expects the entry at index 1.
      List<string> truncEscSeqValue = new List<string>() { "   ", "-A ", "%/A" };

      if (S57Tree.Ddr.fields.ContainsKey("ATTF"))
      {
        // The whole field is decoded and characters 6 to 8 are taken, so the text must be at least
        // 9 characters long or Substring throws.
        string escValue = Encoding.UTF8.GetString(S57Tree.Ddr.fields["ATTF"], 0, S57Tree.Ddr.fields["ATTF"].Length).Substring(6, 3);
        // Values not in the list, or levels outside 0 to 2, are skipped. For example, AALL 1 with
        // the index 0 value is a mismatch and is reported.
        if (truncEscSeqValue.Contains(escValue) && S57Tree.DSSI.AALL >= 0 && S57Tree.DSSI.AALL <= 2 && escValue != truncEscSeqValue[(int)S57Tree.DSSI.AALL])
        {
          S57Tree.Errors.Add(new S57DocumentError.TruncEscSeqLexLevel() { Field = "ATTF", LexLevel = S57Tree.DSSI.AALL, SeqEscValue = escValue, Source = "AALL" });
        }
      }

      if (S57Tree.Ddr.fields.ContainsKey("NATF"))
      {
        string escValue = Encoding.UTF8.GetString(S57Tree.Ddr.fields["NATF"], 0, S57Tree.Ddr.fields["NATF"].Length).Substring(6, 3);
        if (truncEscSeqValue.Contains(escValue) && S57Tree.DSSI.NALL >= 0 && S57Tree.DSSI.NALL <= 2 && escValue != truncEscSeqValue[(int)S57Tree.DSSI.NALL])
        {
          S57Tree.Errors.Add(new S57DocumentError.TruncEscSeqLexLevel() { Field = "NATF", LexLevel = S57Tree.DSSI.NALL, SeqEscValue = escValue, Source = "NALL" });
        }
      }

      return true;
    }
  }
}
