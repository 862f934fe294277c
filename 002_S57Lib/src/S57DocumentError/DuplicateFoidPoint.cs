/*
 * Reuses every text and classification of DuplicateFoidGeom and overrides only the XML message, so
 * that point duplicates get their own wording.
 */
namespace S57Lib.S57DocumentError
{
    public class DuplicateFoidPoint : DuplicateFoidGeom
    {
        public override string XmlMessage => "Point features have the same FOID.";
    }
}
