/*
 * Checks that a wreck's attributes form an accepted combination, branching on VALSOU: negative,
 * zero, positive, present but unknown, or absent. Check hands the attribute dictionary and the
 * typed wreck to one branch method. Each branch tries a few accepted patterns of WATLEV, CATWRK,
 * QUASOU, HEIGHT, TECSOU and SOUACC, returning null on the first match and otherwise the single
 * error from GetError. The QUASOU helpers test list membership rather than equality.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.WRECKS
{
    public class WrecksAttributeCombinationCheck : S57ObjectCheckedAttribute
    {
        #region Overrides of S57ObjectCheckedAttribute

        /// <summary>
        /// Returns null when the combination is accepted or cannot be judged, else an error naming
        /// the wreck; the cast throws if any other object type is passed.
        /// </summary>
        internal override Error Check(S57Object s57Object)
        {
            var wRECKS = (S57Lib.S57Objects.WRECKS) s57Object;

            var attributes = wRECKS.Attributes;
            // A known but invalid numeric value in any of these five attributes ends the check
            // with no error, so a malformed VALSOU or WATLEV is never reported as a bad
            // combination here.
            if (!(attributes.IsValidNumericOrNotHasKnown(Attr.VALSOU, s57Object) && 
                  attributes.IsValidNumericOrNotHasKnown(Attr.WATLEV, s57Object) && 
                  attributes.IsValidNumericOrNotHasKnown(Attr.CATWRK, s57Object) && 
                  attributes.IsValidNumericOrNotHasKnown(Attr.HEIGHT, s57Object) && 
                  attributes.IsValidNumericOrNotHasKnown(Attr.SOUACC, s57Object))) return null;

            // A present VALSOU splits into known and unknown values, and an absent one goes to the
            // last branch, so each of the five states has its own rule set.
            if (attributes.Has(Attr.VALSOU))
            {
                if (attributes.HasKnown(Attr.VALSOU))
                {
                    // Example: VALSOU -1.5 goes to the negative branch, 0 to the zero branch and
                    // 12.3 to the positive one; zero is matched exactly, so 0.0001 counts as
                    // positive.
                    if (wRECKS.VALSOU < 0) return CheckOnNegativeVALSOU(attributes, wRECKS);
                    if (wRECKS.VALSOU == 0) return CheckOnZeroVALSOU(attributes, wRECKS);
                    return CheckOnPositiveVALSOU(attributes, wRECKS);
                }
                return CheckOnUnknownVALSOU(attributes, wRECKS);
            }

            return CheckOnNotPresentVALSOU(attributes, wRECKS);
        }

        private Error CheckOnNegativeVALSOU(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS)
        {
            // Both accepted patterns need WATLEV 4 and no HEIGHT: QUASOU containing 7 with TECSOU
            // and SOUACC absent, or QUASOU absent or holding one of 1, 3, 4, 6, 8, 9. Example:
            // WATLEV 4, QUASOU {7} and SOUACC set fails the first rule, and 7 is outside the
            // second list, so an error results.
            if (wRECKS.WATLEV == 4 && CheckQUASOUEqualsValue(attributes, wRECKS, 7) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if (wRECKS.WATLEV == 4 && CheckQUASOUNotPresentOrValues134689(attributes, wRECKS) && !attributes.Has(Attr.HEIGHT)) return null;
            return GetError(wRECKS);
        }

        /// <summary>
        /// Builds the one error type every branch returns, carrying only the wreck.
        /// </summary>
        private static Error GetError(S57Lib.S57Objects.WRECKS wRECKS)
        {
            return new S57ObjectError.WRECKS.WrecksAttributeCombination { S57Object = wRECKS };
        }

        private Error CheckOnZeroVALSOU(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS)
        {
            // Same shape as the negative case with WATLEV 5, but the first rule also needs CATWRK
            // absent or 1, 2 or 3; the second rule ignores CATWRK.
            if (wRECKS.WATLEV == 5 && (!attributes.Has(Attr.CATWRK) || (wRECKS.CATWRK == 1 || wRECKS.CATWRK == 2 || wRECKS.CATWRK == 3)) && CheckQUASOUEqualsValue(attributes, wRECKS, 7) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if (wRECKS.WATLEV == 5 && CheckQUASOUNotPresentOrValues134689(attributes, wRECKS) && !attributes.Has(Attr.HEIGHT)) return null;
            return GetError(wRECKS);
        }
        private Error CheckOnPositiveVALSOU(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS)
        {
            // Both rules need WATLEV 3 and CATWRK absent or 1 to 3; they differ only in the QUASOU
            // test and in whether TECSOU and SOUACC must be absent.
            if (wRECKS.WATLEV == 3 && (!attributes.Has(Attr.CATWRK) || (wRECKS.CATWRK == 1 || wRECKS.CATWRK == 2 || wRECKS.CATWRK == 3)) && CheckQUASOUEqualsValue(attributes, wRECKS, 7) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if (wRECKS.WATLEV == 3 && (!attributes.Has(Attr.CATWRK) || (wRECKS.CATWRK == 1 || wRECKS.CATWRK == 2 || wRECKS.CATWRK == 3)) && CheckQUASOUNotPresentOrValues134689(attributes, wRECKS) && !attributes.Has(Attr.HEIGHT)) return null;
            return GetError(wRECKS);
        }
        private Error CheckOnUnknownVALSOU(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS)
        {
            // With VALSOU unknown, the first two rules need QUASOU absent or containing 2, while
            // the third, for WATLEV 1 or 2, forbids QUASOU and needs CATWRK absent, 4 or 5. Only
            // the first rule names an unknown WATLEV.
            if ((attributes.HasUnknown(Attr.WATLEV) || wRECKS.WATLEV == 3) && (!attributes.Has(Attr.CATWRK) || (wRECKS.CATWRK == 1 || wRECKS.CATWRK == 2 || wRECKS.CATWRK == 3)) && CheckQUASOUNotPresentOrEqualsValue(attributes, wRECKS, 2) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if ((wRECKS.WATLEV == 4 || wRECKS.WATLEV == 5) && CheckQUASOUNotPresentOrEqualsValue(attributes, wRECKS, 2) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if ((wRECKS.WATLEV == 1 || wRECKS.WATLEV == 2) && (!attributes.Has(Attr.CATWRK) || (wRECKS.CATWRK == 4 || wRECKS.CATWRK == 5)) && !attributes.Has(Attr.QUASOU) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            return GetError(wRECKS);
        }
        private Error CheckOnNotPresentVALSOU(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS)
        {
            // Unlike the unknown-VALSOU branch, the first and third rules accept an unknown CATWRK
            // instead of an absent one, and the second rule needs CATWRK present with any value.
            if ((attributes.HasUnknown(Attr.WATLEV) || (wRECKS.WATLEV == 3)) && (attributes.HasUnknown(Attr.CATWRK) || (wRECKS.CATWRK == 1 || wRECKS.CATWRK == 2 || wRECKS.CATWRK == 3)) && CheckQUASOUNotPresentOrEqualsValue(attributes, wRECKS, 2) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if ((wRECKS.WATLEV == 4 || wRECKS.WATLEV == 5) && attributes.Has(Attr.CATWRK) && CheckQUASOUNotPresentOrEqualsValue(attributes, wRECKS, 2) && !attributes.Has(Attr.HEIGHT) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            if ((wRECKS.WATLEV == 1 || wRECKS.WATLEV == 2) && (attributes.HasUnknown(Attr.CATWRK) || (wRECKS.CATWRK == 4 || wRECKS.CATWRK == 5)) && !attributes.Has(Attr.QUASOU) && !attributes.Has(Attr.TECSOU) && !attributes.Has(Attr.SOUACC)) return null;
            return GetError(wRECKS);
        }

        #endregion

        /// <summary>
        /// Passes when the QUASOU list contains the value among others, e.g. {1, 7} for 7; an
        /// absent QUASOU or a null list fails.
        /// </summary>
        private static bool CheckQUASOUEqualsValue(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS, int value)
        {
            if (!attributes.Has(Attr.QUASOU)) return false;
            return wRECKS.QUASOU?.Contains(value) ?? false;
        }

        private static bool CheckQUASOUNotPresentOrEqualsValue(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS, int value)
        {
            // Absent QUASOU passes here, but a present QUASOU whose list is null fails.
            if (!attributes.Has(Attr.QUASOU)) return true;
            return wRECKS.QUASOU?.Contains(value) ?? false;
        }

        /// <summary>
        /// Passes on absent QUASOU or when the list holds at least one of 1, 3, 4, 6, 8, 9; e.g.
        /// {2, 9} passes and {2, 7} fails.
        /// </summary>
        private static bool CheckQUASOUNotPresentOrValues134689(S57Object.AttributeDictionary attributes, S57Lib.S57Objects.WRECKS wRECKS)
        {
            if (!attributes.Has(Attr.QUASOU)) return true;
            if (wRECKS.QUASOU == null) return false;
            return wRECKS.QUASOU.Contains(1) || wRECKS.QUASOU.Contains(3) || wRECKS.QUASOU.Contains(4) || wRECKS.QUASOU.Contains(6) || wRECKS.QUASOU.Contains(8) || wRECKS.QUASOU.Contains(9);
        }
    }
}
