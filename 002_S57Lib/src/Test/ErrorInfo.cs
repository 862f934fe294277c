/*
 * Plain error record; ToString gives, for No 29, Ref x and ClassName Y, the text 29 "x" Y.
 */
namespace S57Lib.Test
{
    public class ErrorInfo
    {
        public string No;
        public string Ref;
        public string ClassName;

        public override string ToString()
        {
            return No + " \"" + Ref + "\" " + ClassName;
        }
    }
}
