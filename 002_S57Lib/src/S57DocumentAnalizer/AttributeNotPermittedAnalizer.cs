/*
 * Reports class attributes that the fixed NotPermittedAttrs table forbids on particular object
 * types. Analize casts each object's FRID.OBJL to S57ObjectType and looks it up in the table. For
 * each listed attribute the object carries, it adds one AttributeNotPermitted error to the tree's
 * Errors, with the attribute's enum name as AttrName.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// 使っちゃいけないクラス属性が使ってあるかをチェック
    /// </summary>
    public class AttributeNotPermittedAnalizer : DocumentAnalizer
    {
        /// <summary>
        /// 使っちゃいけないクラス属性一覧
        /// </summary>
        private static Dictionary<S57ObjectType, List<Attr>> NotPermittedAttrs = new Dictionary<S57ObjectType, List<Attr>>()
        {
            { S57ObjectType.RSCSTA , new List<Attr>(){ Attr.NTXTDS, Attr.TXTDSC } },
            { S57ObjectType.SMCFAC, new List<Attr>(){ Attr.PICREP } },
            { S57ObjectType.DRYDOC, new List<Attr>(){ Attr.NTXTDS, Attr.TXTDSC } },
            { S57ObjectType.MARCUL, new List<Attr>(){ Attr.VERACC } },
        };

        public AttributeNotPermittedAnalizer(S57Tree s57Tree) : base(s57Tree)
        {
        }

        public override bool Analize()
        {
            foreach (var obj in this.S57Tree.S57Objects)
            {
                // Object types that are not keys in the table, meaning anything other than RSCSTA,
                // SMCFAC, DRYDOC and MARCUL, are not checked at all.
                if (NotPermittedAttrs.ContainsKey((S57ObjectType)obj.FRID.OBJL))
                {
                    foreach (var notPermittedAttr in NotPermittedAttrs[(S57ObjectType)obj.FRID.OBJL])
                    {
                        if (obj.Attributes.Has(notPermittedAttr))
                        {
                            // AttributeProhibitedAnalizer compares against this AttrName string
                            // when it looks for AttributeNotPermitted errors on an object's FRID.
                            this.S57Tree.Errors.Add(new AttributeNotPermitted()
                            {
                                S57Object = obj,
                                AttrName = notPermittedAttr.ToString(),
                            });
                        }
                    }
                }
            }

            // Always true; findings are returned only through the tree's Errors list.
            return true;
        }
    }
}
