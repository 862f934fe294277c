/*
 * Reports attribute values whose lexical level, as computed by S57Object.LexLevel, is higher than
 * the level declared in the tree's DSSI record. NATFS values are compared with NALL and ATTFS
 * values with AALL. Each offending entry adds one AttrContainsNonAsciiChars error to the tree's
 * shared Errors list, and Analize returns true whether or not errors were found.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57DocumentError;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// 属性の値にNATAL、NALLの非ASCII文字が含まれるかどうかを確認する。
    /// </summary>
    internal class AttrContainsNonAsciiChars : DocumentAnalizer
    {
        public AttrContainsNonAsciiChars(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            // Without a DSSI record there is no declared level to compare against, so the whole
            // check is skipped and reported as successful.
            if (this.S57Tree.DSSI == null) return true;
            foreach (var frid in this.S57Tree.FRIDS.Values)
            {
                var rcid = frid.RCID;
                if (frid.NATFS != null)
                {
                    foreach (var natf in frid.NATFS)
                    {
                        // Codes not defined in Attr are ignored, and empty values are never
                        // reported.
                        var attl = (Attr)natf.ATTL;
                        if (Enum.IsDefined(typeof(Attr), attl) && natf.ATVL != string.Empty &&
                            S57Object.LexLevel(natf.ATVL) > this.S57Tree.DSSI.NALL)  //指定以上の文字種を含んでいますか
                        {
                            this.S57Tree.Errors.Add(new S57DocumentError.AttrContainsNonAsciiChars()
                            {
                                FRID = frid,
                                Attr = attl,
                            }
                            );
                        }
                    }
                }
                if (frid.ATTFS != null)
                {
                    foreach (var attf in frid.ATTFS)
                    {
                        // Same test against AALL. Each offending entry adds its own error, so one
                        // FRID can produce several errors, including one from each list for the
                        // same code.
                        var attl = (Attr)attf.ATTL;
                        if (Enum.IsDefined(typeof(Attr), attl) &&
                         S57Object.LexLevel(attf.ATVL) > this.S57Tree.DSSI.AALL &&  //指定以上の文字種を含んでいますか
                         attf.ATVL != string.Empty)
                        {
                            this.S57Tree.Errors.Add(new S57DocumentError.AttrContainsNonAsciiChars()
                            {
                                FRID = frid,
                                Attr = attl,
                            });
                        }
                    }
                }
            }
            return true;
        }
    }
}
