using S57Lib.Errors;
using S57Lib.S57Objects;

namespace S57Lib.S57CheckedAttribute.SOUNDG
{
	/// <summary>
	/// Cast a <see cref="SoundgPartCovSDatCheckedAttribute"/> error.
	/// </summary>
	/// <remarks>
	/// SOUNDG covered by SDAT outside its coverage.
	/// </remarks>
	public class SoundgPartCovSDatCheckedAttribute : S57ObjectCheckedAttribute
    {
        /// <summary>
        /// Always returns null, so this rule never raises an error.
        /// </summary>
        internal override Error Check(S57Object s57Object)
        {
            return null;
        }
    }
}
