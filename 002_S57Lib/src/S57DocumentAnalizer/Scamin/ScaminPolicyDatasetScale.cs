/*
 * Runs only when the SCAMIN policy flag is on, and checks that the dataset's CSCL is one of
 * Scale.PermittedCSCL. A missing DSPM or a zero CSCL skips the check, and the method returns true
 * in every case.
 */
using S57Lib.Geomery;
using S57Lib.S57DocumentError.Scamin;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.Scamin {
    public class ScaminPolicyDatasetScale : DocumentAnalizer {
        public ScaminPolicyDatasetScale(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize() {

            if (!S57Tree.ScaminPolicy) {
                return true;
            }

            if (S57Tree.DSPM == null) {
                return true;
            }

            if (S57Tree.DSPM.CSCL == 0) {
                return true;
            }

            // The error records the rejected CSCL value.
            if (!Scale.PermittedCSCL.Contains(S57Tree.DSPM.CSCL)) {
                S57Tree.Errors.Add(new S57DocumentError.Scamin.ScaminPolicyDatasetScale { Value = S57Tree.DSPM.CSCL });
            }

            return true;
        }

    }
}
