using System.Collections.Generic;
using System.Linq;
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57ObjectError.SBDARE;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SBDARE
{
    /// <summary>
    /// Check 1780: NATSUR and NATQUA of an SBDARE are paired by position, and each pair whose
    /// NATQUA is not listed for that NATSUR is reported once.
    /// </summary>
    public class NatsurNatquaCheckedAttribute : S57ObjectCheckedListAttribute
    {
        /// <summary>
        /// Permitted NATSUR values per NATQUA. Only the rows known for sure are listed (INT 1,
        /// section J: fine, medium and coarse are used only in relation to sand); a NATQUA missing
        /// here is not checked.
        /// </summary>
        static readonly Dictionary<int, int[]> permittedNatsur = new Dictionary<int, int[]>
        {
            { 1, new[] { 4 } },
            { 2, new[] { 4 } },
            { 3, new[] { 4 } },
        };

        internal override List<Error> Check(S57Object s57Object)
        {
            if (s57Object is not S57Objects.SBDARE sbdare) return null;
            // SBDARE carries NATSURNATQUAValidation as well, which runs the same rule; the copy
            // applied to every feature stays silent there so a finding is not reported twice.
            if (GetType() == typeof(NatsurNatquaCheckedAttribute) &&
                s57Object.GetType().IsDefined(typeof(NATSURNATQUAValidationAttribute), true))
                return null;
            if (!sbdare.Attributes.HasKnown(Attr.NATSUR) || !sbdare.Attributes.HasKnown(Attr.NATQUA)) return null;
            if (sbdare.NATSUR == null || sbdare.NATQUA == null) return null;

            List<Error> errors = new List<Error>();
            // An unequal number of values is 1673d; only the pairs both lists have are compared.
            for (int i = 0; i < sbdare.NATSUR.Count && i < sbdare.NATQUA.Count; i++)
            {
                int natsur = sbdare.NATSUR[i];
                int natqua = sbdare.NATQUA[i];
                // An empty piece (read as 0) is an unknown value and pairs with anything.
                if (natsur == 0 || natqua == 0) continue;
                // A NATSUR outside its code list (1-18) is an invalid value (2000b), which the
                // 1780 message cannot name.
                if (natsur > 18) continue;
                if (permittedNatsur.TryGetValue(natqua, out var natsurs) && !natsurs.Contains(natsur))
                    errors.Add(new NatsurNatqua { S57Object = s57Object, NATSUR = natsur, NATQUE = natqua });
            }
            return errors;
        }
    }

    /// <summary>
    /// The SBDARE-level name of check 1780; the rule is the one of <see cref="NatsurNatquaCheckedAttribute"/>.
    /// </summary>
    public class NATSURNATQUAValidationAttribute : NatsurNatquaCheckedAttribute
    {
    }
}
