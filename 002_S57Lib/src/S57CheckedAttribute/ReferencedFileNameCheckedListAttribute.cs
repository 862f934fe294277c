/*
 * Validates file names held in the TXTDSC, NTXTDS and PICREP attributes and adds
 * ReferencedFileName, PictureFileExtNotTiff or missing-file errors to one list. Each name is split
 * at its last dot into a base and an extension. It is then checked for lower case letters, a
 * producer code in its first two characters, allowed characters, an 8+3 length, a TXT extension
 * for text attributes or TIF for pictures, and existence in the dataset file's directory. The list
 * is returned when it holds errors and null otherwise.
 */
using System.Text.RegularExpressions;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute
{
    public class ReferencedFileNameCheckedListAttribute : S57ObjectCheckedListAttribute
    {
        protected List<Errors.Error> errors { get; set; } = new List<Errors.Error>();

        internal override List<Error> Check(S57Object s57Object)
        {
            // Keys are filtered to the three codes and ordered by their name strings, so errors
            // for the three codes appear in the order NTXTDS, PICREP, TXTDSC.
            var clists = s57Object.Attributes.Keys.Where(k =>
            {
                List<Attr> listNames = new List<Attr>() { S57Attribute.Attr.TXTDSC, S57Attribute.Attr.NTXTDS, S57Attribute.Attr.PICREP };
                return listNames.Contains(k);
            }).OrderBy(k => k.ToString());//to be deterministic

            foreach (var item in clists)
            {
                var fileName = s57Object.Attributes[item];
                var baseName = fileName;
                string ext = null;

                // The character-set test below upper-cases the name first, so lower case letters
                // are reported by this test rather than by that one.
                if(Regex.IsMatch(fileName, @"[a-z]"))
                    errors.Add(new S57ObjectError.ReferencedFileName() { S57Object = s57Object, Attr = item, Error = fileName + " contains lower case characters.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1015});

                if (fileName.Contains('.'))
                {
                    // The name is split at every dot, and all pieces but the last are rejoined.
                    // Inner dots stay in the base: AB12345.X.TXT gives base AB12345.X and
                    // extension TXT.
                    var v = fileName.Split('.');
                    ext = v.Last();
                    baseName = String.Join('.', v.SkipLast(1));
                }
                else
                {
                    // Without a dot, ext stays null and baseName is the whole name. A PICREP name
                    // may skip this error but still fails the 8+3 length test below, because a
                    // null ext has no length of 3.
                    if(item != Attr.PICREP) //Picture files can have no extension.
                        errors.Add(new S57ObjectError.ReferencedFileName() { S57Object = s57Object, Attr = item, Error = fileName + " is missing a file extension.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1015 });
                }

                // On a name shorter than two characters, Take(2) yields fewer characters, and
                // IsAgency receives those upper-cased.
                var producerCode = String.Concat(fileName.Take(2));
                bool iiiapp = S57Attribute.Agency.IsAgency(producerCode.ToUpper());
                if (producerCode != null && !iiiapp)
                    errors.Add(new S57ObjectError.ReferencedFileName() { S57Object = s57Object, Attr = item, Error = fileName + ": " + producerCode + " is not a valid producer code.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1015 });

                // baseName + ext leaves out the separating dot, so that one dot is not counted as
                // a forbidden character.
                if (!Regex.IsMatch((baseName + ext).ToUpper(), @"^[A-Z0-9_]*$"))
                    errors.Add(new S57ObjectError.ReferencedFileName() { S57Object = s57Object, Attr = item, Error = fileName + ": only characters A-Z, 0-9 and _ (underscore) are allowed.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1015});

                // ABCDEFGH.TXT gives lengths 8 and 3 and passes, while ABCDEFG.TXT gives 7 and
                // fails. The TXT extension test runs only when the length is right, so a name with
                // the wrong length gets the length error alone.
                if (baseName?.Length != 8 || ext?.Length != 3)
                {
                    errors.Add(new S57ObjectError.ReferencedFileName() { S57Object = s57Object, Attr = item, Error = "The length of " + fileName + " must be 8+3.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1015});
                }
                else if (item == Attr.TXTDSC || item == Attr.NTXTDS)
                {
                    if (!String.IsNullOrEmpty(ext) && (ext.ToUpper() != "TXT"))
                        errors.Add(new S57ObjectError.ReferencedFileName() { S57Object = s57Object, Attr = item, Error = fileName + " has an invalid file extension for a text file.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1015 });
                }

                if(item == Attr.PICREP && ext != "TIF")
                {
                    errors.Add(new S57ObjectError.PictureFileExtNotTiff() { S57Object = s57Object, Attr = item, Error = fileName + " does not have a TIF file extension.", ErrorNumber = S57Lib.S57ObjectError.ReferencedFileName.Number.No1023});
                }

                //checks whether the file exists.
                if (!System.IO.File.Exists(System.IO.Path.Combine(s57Object.FRID.S57Tree.fileInfo.DirectoryName, fileName)))
                {
                    // The name is resolved against the directory of the tree's fileInfo. The
                    // switch picks the PRIMAR error type that matches the attribute and stores the
                    // bare file name in Error.
                    switch (item)
                    {
                        case Attr.TXTDSC:
                            errors.Add(new S57ObjectError.PRIMAR_checks.PRIMAR_TxtdscFileDoesntExist() { S57Object = s57Object, Attr = item, Error = fileName });
                            break;
                        case Attr.NTXTDS:
                            errors.Add(new S57ObjectError.PRIMAR_checks.PRIMAR_NtxtdsFileDoesntExist() { S57Object = s57Object, Attr = item, Error = fileName });
                            break;
                        case Attr.PICREP:
                            errors.Add(new S57ObjectError.PRIMAR_checks.PRIMAR_PicrepFileDoesntExist() { S57Object = s57Object, Attr = item, Error = fileName});
                            break;
                    }
                }
            }

            if (errors.Count > 0)
                return errors;
            else // there aren`t any errors related to the ReferencedFileName
                return null;
        }

    }
}
