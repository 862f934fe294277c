
/*
 * Maps the integer CONDTN codes 1 to 5 to English descriptions; a code outside that range has no
 * entry.
 */
namespace S57Lib.S57AttributeDescription
{
    public class CONDTN
    {
        public static Dictionary<int, string> DictionaryCONDTN = new Dictionary<int, string>()
        {
            { 1 , "under construction" },
            { 2 , "ruined" },
            { 3 , "under reclamation" },
            { 4 , "wingless" },
            { 5 , "planned construction" },
        };
    }
}
