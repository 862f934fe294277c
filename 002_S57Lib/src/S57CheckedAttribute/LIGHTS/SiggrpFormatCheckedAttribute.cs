using S57Lib.Errors;
using S57Lib.S57Enums;
using S57Lib.S57ObjectError;
using S57Lib.S57ObjectError.LIGHTS;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.LIGHTS
{
    /// <summary>
    /// Checks that the SIGGRP attribute is on format "(x+...)"
    /// </summary>
    public class SiggrpFormatCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Fixed lights skip the format check. A missing or empty SIGGRP passes here.
        /// </summary>
        internal override Error Check(S57Object s57Object)
        {
            S57Objects.LIGHTS light = (S57Objects.LIGHTS)s57Object;

            //https://www.ccg-gcc.gc.ca/publications/mir-mtn/ifs-mci/07-eng.html#_Toc504226382
            // LIGHTS are supposed to be on format 
            // Fl.W.5s(1+3+R upper)
            // or Fl.W.5s(2)
            // Whitespace not allowed
            if(light.LITCHR == (int)LITCHR.FixedLight)
            {
                return null;
            }

            if (light.SIGGRP == null)
            {
                // siggrp is mandatory here, checked elsewhere
                return null;
            }

            if(CheckStartAndFinishWithBracket(light.SIGGRP))
            {
                return null;
            }

            return new SiggrpFormat { S57Object = s57Object, Value = light.SIGGRP };
        }

        private bool CheckStartAndFinishWithBracket(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            // One or more bracketed groups, each holding digits joined by plus, up to four
            // capitals, or a capital and a digit, repeated. "(2+1)" and "()" match; "(2) (1)"
            // fails on the space.
            System.Text.RegularExpressions.Regex r = new
            System.Text.RegularExpressions.Regex(@"^(\(((\d\+)*\d|[A-Z]{1,4}|[A-Z]\d)*\))+$");
            return r.IsMatch(str);
        }
    }
}
