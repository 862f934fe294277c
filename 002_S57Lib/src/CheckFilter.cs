namespace S57Lib
{
    /// <summary>
    /// Limits a tree's run to the listed check types: class-level checked attributes and document
    /// analyzers. Checks of the other kinds always run.
    /// </summary>
    public class CheckFilter
    {
        public HashSet<Type> CheckedAttributes { get; set; } = new HashSet<Type>();
        public HashSet<Type> DocumentAnalizers { get; set; } = new HashSet<Type>();
    }
}
