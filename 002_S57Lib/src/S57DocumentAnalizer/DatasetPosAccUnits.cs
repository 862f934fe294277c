using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
    public class DatasetPosAccUnits : DocumentAnalizer
    {
        public DatasetPosAccUnits(S57Tree s57Tree) : base(s57Tree)
        {

        }

        public override bool Analize()
        {
            if (S57Tree.DSPM != null && S57Tree.DSPM.PUNI != 1)
            {
                S57Tree.Errors.Add(new S57DocumentError.DatasetPosAccUnits() { DSPM = S57Tree.DSPM });
            }

            return true;
        }
    }
}
