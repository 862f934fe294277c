/*
 * Base of the analyzers: it keeps the S57Tree that each one inspects and whose Errors list Analize
 * fills.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentAnalizer
{
    public abstract class DocumentAnalizer : IAnalizer
    {
        protected readonly S57Tree S57Tree;

        public abstract bool Analize();

        public DocumentAnalizer(S57Tree s57Tree)
        {
            S57Tree = s57Tree;
        }
    }
}
