/*
 * Four checks on the SBDARE NATSUR and NATQUA attributes. The first reports differing entry counts
 * between the two lists; the second reports a 9 placed before some other value; the last two
 * examine the raw NATSUR text for separators at either end or doubled separators. Each returns
 * null when the attribute it reads is absent.
 */
using S57Lib.Errors;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.SBDARE;
using S57Lib.S57Attribute;




namespace S57Lib.S57CheckedAttribute.SBDARE
{
    public class SbdareNatsurNatquaCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var p = (S57Objects.SBDARE)s57Object;

            if (p.NATSUR == null)
            {
                return null;
            }

            if (p.NATQUA == null)
            {
                return null;
            }

            var rcid = p.FRID.RCID;

            var attributes = p.Attributes;

            if (!attributes.Has(Attr.NATSUR) || !attributes.Has(Attr.NATQUA))
            {
                return null;
            }


            // Example: NATSUR with 2 entries and NATQUA with 1 gives an error; equal counts pass
            // whatever the values are.
            var natsur = p.NATSUR.Count();
            var natqua = p.NATQUA.Count();


            if (natsur == natqua)
            {
                return null;
            }

            return new SbdareNatsurNatqua { S57Object = s57Object };
        }
    }


    public class SbdareNatsurRockSurfaceCheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            

            var p = (S57Objects.SBDARE)s57Object;

          

            var rcid = p.FRID.RCID;

            var attributes = p.Attributes;

            if (!attributes.Has(Attr.NATSUR))
            {
                return null;
            }

            var errorString = attributes[Attr.NATSUR];

           // The raw value must contain "9/"; IsError then decides on the parsed list.
           if(errorString.Contains("9/") && IsError(p.NATSUR))
            {
                return new SbdareNatsurRockSurface { S57Object = s57Object };
            }

            return null;
        }

        /// <summary>
        /// True when some 9 comes before a non-9 entry, or when every entry is 9. [9,4]: first 9 at
        /// 0, last non-9 at 1, 0 &lt; 1 gives true; [4,9]: 1 and 0 gives false; [9,9] has no non-9
        /// and gives true; null or no 9 gives false.
        /// </summary>
        bool IsError(List<int> list)
        {
            if (list == null)
            {
                return false;
            }

            var indexFirstRock = list.FindIndex(x => x == 9);

            if (indexFirstRock == -1)
            {
                return false;
            }

            var indexLastNotRock = list.FindLastIndex(x => x != 9);

            if (indexLastNotRock == -1)
            {
                return true;
            }

            return indexFirstRock < indexLastNotRock;
        }
    }


    public class SbdareNatsurUnknown1CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var rcid = s57Object.FRID.RCID;

            var p = (S57Objects.SBDARE)s57Object;

            if (p.NATSUR == null)
            {
                return null;
            }

            var attributes = p.Attributes;

            if (!attributes.Has(Attr.NATSUR))
            {
                return null;
            }

            var str = attributes[Attr.NATSUR];

            // Strings rejected by Geomery.ListIntCheck.IsValid produce no error here.
            if (!Geomery.ListIntCheck.IsValid(str))
            {
                return null;
            }

            var chars = new List<char>() { ',', '/' };

            // A leading or trailing separator, e.g. ",4/1" or "4/1/", gives SbdareNatsurUnknown1;
            // this test runs first, so "/4//1" reports only Unknown1.
            if (chars.Any(l => str.StartsWith(l)) ||
                chars.Any(l => str.EndsWith(l)))
            {
                return new SbdareNatsurUnknown1 { S57Object = s57Object };
            }

            // Doubled separators such as "4//1" give SbdareNatsurUnknown2 from this class as well
            // as from SbdareNatsurUnknown2CheckedAttribute below.
            if (new List<string>() { ",,", "//" }.Any(l => str.Contains(l)))
            {
                return new SbdareNatsurUnknown2 { S57Object = s57Object };
            }

            return null;
        }

        
    }


    public class SbdareNatsurUnknown2CheckedAttribute : S57ObjectCheckedAttribute
    {
        internal override Error Check(S57Object s57Object)
        {
            var p = (S57Objects.SBDARE)s57Object;

            if (p.NATSUR == null)
            {
                return null;
            }

            var attributes = p.Attributes;

            if (!attributes.Has(Attr.NATSUR))
            {
                return null;
            }

            var str = attributes[Attr.NATSUR];

            if (!Geomery.ListIntCheck.IsValid(str))
            {
                return null;
            }


            // Same doubled-separator test as the class above, without the end test, so ",4" yields
            // nothing here.
            if (!new List<string>() { ",,", "//" }.Any(l => str.Contains(l)))
            {
                return null;
            }

            return new SbdareNatsurUnknown2 { S57Object = s57Object };

        }

    }

}
