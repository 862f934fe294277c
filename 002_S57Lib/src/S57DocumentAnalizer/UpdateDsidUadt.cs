/*
 * Adds an error holding the DSID's UADT value when the file extension is not ".000". A missing
 * DSID, file info or UADT ends the check without an error.
 */
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
  /// <summary>
  /// For update files (not .000) whose DSID has UADT - alert for editor
  /// </summary>
  public class UpdateDsidUadt : DocumentAnalizer
  {
    #region Constructors
    public UpdateDsidUadt(S57Tree s57Tree) : base(s57Tree)
    { }
    #endregion


    public override bool Analize()
    {
      if (S57Tree.DSID is null)
        return true;

      if (S57Tree.fileInfo is null)
        return true;

      if (S57Tree.fileInfo.Extension == ".000")
        return true;

      if (S57Tree.DSID.UADT is null)
        return true;

      S57Tree.Errors.Add(new S57DocumentError.UpdateDsidUadt() { DSID = S57Tree.DSID, Value = S57Tree.DSID.UADT });

      return true;
    }
  }
}
