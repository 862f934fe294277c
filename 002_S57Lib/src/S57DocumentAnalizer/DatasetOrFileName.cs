/*
 * Checks the dataset name from DSID/DSNM and the actual file name. It first reports a mismatch
 * between the two, then runs the same rules on each name: no lower case, a valid two-character
 * producer code, only allowed characters, an 8+3 length, and a navigational-usage digit that
 * matches DSID/INTU. Add turns each finding into a DatasetOrFileName error with a message for its
 * cause, so one name can produce several errors.
 */
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using System.Text.RegularExpressions;

namespace S57Lib.S57DocumentAnalizer
{
    public class DatasetOrFileName : DocumentAnalizer
    {
        public DatasetOrFileName(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            // The comparison ignores case, so names that differ only in case match here; lower
            // case is reported separately for each name.
            if (S57Tree.DSID.DSNM.ToLower() != S57Tree.fileInfo.Name.ToLower())
            {
                Add(S57DocumentError.DatasetOrFileName.Сause.DatasetNameDoesntMatch);
            }

            AnalizeOne(S57DocumentError.DatasetOrFileName.Сause.DatasetName, S57Tree.DSID.DSNM);
            AnalizeOne(S57DocumentError.DatasetOrFileName.Сause.FileName, S57Tree.fileInfo.Name);

            return true;
        }


        #region File/Dataset Name
        private void AnalizeOne(S57DocumentError.DatasetOrFileName.Сause сause, string fileName)
        {
            string fileNameNoExt = fileName;
            string fileNameExt = null;

            if (Regex.IsMatch(fileName, "[a-z]"))
            {
                Add(сause, fileName + " contains lower case characters.");
            }

            // The last dot-separated part becomes the extension and the rest is joined again, so
            // XX1ABCDE.000 gives XX1ABCDE and 000.
            if (fileName.Contains('.'))
            {
                var fs = fileName.Split('.');
                fileNameExt = fs.Last();
                fileNameNoExt = string.Join('.', fs.SkipLast(1));
            }

            var producerCode = new string(fileName.Take(2).ToArray());

            if (producerCode != null)
            {
                // The code is upper-cased before lookup, so case alone never fails this test.
                if (!Agency.IsAgency(producerCode.ToUpper()))
                {
                    Add(сause,fileName + ": " + producerCode + " is not a valid producer code.");
                }
            }

            // A dot is not an allowed character, so a base name that contains another dot fails
            // here.
            if (!Regex.IsMatch((fileNameNoExt + fileNameExt).ToUpper(), "^[A-Z0-9_]*$"))
            {
                Add(сause, fileName + ": only characters A-Z, 0-9 and _ (underscore) are allowed.");
            }

            // A name without a dot leaves the extension null, so it always fails the 8+3 rule.
            if (fileNameNoExt?.Length != 8 || fileNameExt?.Length != 3)
            {
                Add(сause, "The length of " + fileName + " must be 8+3.");
            }

            // This is the third character; a name shorter than three characters gives an empty
            // string, which fails the 1 to 6 pattern below.
            var navigationalUsage = new string(fileName.Skip(2).Take(1).ToArray());

            if (navigationalUsage != null)
            {
                if (!Regex.IsMatch(navigationalUsage, "^[1-6]$"))
                {
                    Add(сause,fileName + ": " + navigationalUsage + " is not a valid navigational usage.");
                }
                else
                {
                    // For XX5ABCDE.000 the digit 5 must equal DSID/INTU rendered as text.
                    if (navigationalUsage != S57Tree.DSID.INTU.ToString())
                    {
                        Add(сause, $"{fileName}: Navigational usage '{navigationalUsage}' specified by the file name doesn't match the navigational usage '{S57Tree.DSID.INTU}' specified by DSID/INTU.");
                    }
                }
            }
        }

        private void Add(S57DocumentError.DatasetOrFileName.Сause сause, string error = "")
        {
            // This is the default suffix. DatasetName and FileName put a subject in front of it,
            // while DatasetNameDoesntMatch replaces it and ignores the error argument.
            string errorStr = " is not in accordance with the ENC Product Specification. " + error;
            switch (сause)
            {
                case S57DocumentError.DatasetOrFileName.Сause.DatasetNameDoesntMatch:
                    errorStr = "Dataset file name " + S57Tree.DSID.DSNM + ", as specified by DSID/DSNM, doesn't match the actual file name " + S57Tree.fileInfo.Name;
                    break;
                case S57DocumentError.DatasetOrFileName.Сause.DatasetName:
                    errorStr = "Dataset file name, as specified by DSID/DSNM," + errorStr;
                    break;
                case S57DocumentError.DatasetOrFileName.Сause.FileName:
                    errorStr = "File name" + errorStr;
                    break;
                default:
                    break;
            }

            S57Tree.Errors.Add(new S57DocumentError.DatasetOrFileName()
            {
                SpecialTitle = сause.ToString(),
                ErrorСause = сause,
                Error = errorStr
            });
        }
        #endregion
    }
}
