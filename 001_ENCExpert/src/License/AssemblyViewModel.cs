using System;


namespace ENCExpert.License
{
    public class AssemblyViewModel
    {
        #region Свойства

        public String AssemblyProductName { get; set; }
        public String AssemblyFileVersion { get; set; }
        public String AssemblyCopyRight { get; set; }

        #endregion

        #region Ctors
        
        public AssemblyViewModel() { }

        #endregion
    }
}
