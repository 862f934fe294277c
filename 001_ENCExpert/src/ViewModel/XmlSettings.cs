namespace ENCExpert.ViewModel
{
    /// <summary>
    /// The program's settings as kept in the settings file; the defaults are the report Builder's.
    /// </summary>
    public class XmlSettings
    {
        /// <summary>
        /// Turns on the library's SCAMIN policy checks for maps opened afterwards.
        /// </summary>
        public bool ScaminPolicy { get; set; } = false;

        /// <summary>
        /// Builder.MaxNotTruncated: errors of one type reported in full.
        /// </summary>
        public int MaxCount { get; set; } = 200;

        /// <summary>
        /// Builder.ShowIfTruncated: errors of one type shown once the list is truncated.
        /// </summary>
        public int ShownCount { get; set; } = 10;
    }
}
