/*
 * Reads characters 6 to 8 of each DDR field entry and reports any field whose three characters are
 * not one of three accepted sequences. Each report carries the field key and its raw bytes.
 * Nothing is checked when the tree has no DDR or no DSSI record.
 */
using System.Text;
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidTruncEscSeq : DocumentAnalizer
    {


        public InvalidTruncEscSeq(S57Tree s57Tree)
            : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            if (this.S57Tree.Ddr == null)
                return true;

            if (this.S57Tree.DSSI == null)
                return true;

            List<string> tVals = new List<string> { "   ", "-A ", "%/A" };
 
            foreach (var item in this.S57Tree.Ddr.fields)
            {
               // The bytes are decoded as UTF-8 before slicing, so Substring counts characters,
               // not bytes.
               var tval = Encoding.UTF8.GetString(this.S57Tree.Ddr.fields[item.Key], 0, this.S57Tree.Ddr.fields[item.Key].Length).Substring(6, 3);

                if(!tVals.Contains(tval))
                    this.S57Tree.Errors.Add(new S57Lib.S57DocumentError.InvalidTruncEscSeq()
                    {
                        Field = item.Key,
                        SeqEscValue = item.Value
                    });
            }


            return true;
        }

    
    }
}
