// Stand-in for CKTLicense's constants, which can't be had: the key of this computer shown in the
// About window (here the machine name). It plays no part in licence validity.
using System;

namespace CKTLicense.Consts.Lib
{
    public static class Constants
    {
        public static string ComputerKey => Environment.MachineName;
    }
}
