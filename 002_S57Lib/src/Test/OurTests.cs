
/*
 * Builds the in-house test set from test folders, pairing each base cell (.000) with the .vld file
 * of the same base name. AllowedDic exposes only the tests named in a fixed list. ParseTestDir is
 * the per-folder override: it shapes each key's Name so that AllowedDic can match it back to a
 * list entry, including the joined form used when a folder holds several cells. Every entry has
 * update 0, and ParseCatalogsTestDir yields nothing, so this set covers single base cells only.
 */
namespace S57Lib.Test
{
    public class OurTests : Tests
    {

        /// <summary>
        /// Test folder names kept by AllowedDic. Each is prefixed with Prefix and compared with ==,
        /// so the match must be exact, case included; "T0052a_E" would not match a folder named
        /// "T0052A_E". Folders missing from this list stay in TestsDic but never reach AllowedDic.
        /// </summary>
        static List<string> allowedTest = new List<string>()
        {
            "1559_E",
            "1562_W",
            "1671_W",
            "1672_W",
            "1673b and 1673c_W" ,
            "1673d_W" ,
            "1673e_W" ,
            "1677_E" ,
            "1712_W" ,
            "1752_E" ,
            "AA400012" ,
            "AA500001" ,
            "AA500002" ,
            "AA500003" ,
            "LG0064_T0045A_W" ,
            "LG0064_T0045B_W" ,
            "LL0040_T0007_C" ,
            "LL0040_T0026A_C" ,
            "LL0054_T0540A_C" ,
            "LL0055_T0545_C-3T424HN2" ,
            "LL0058_T0546_C" ,
            "LL0059_T1517_E" ,
            "LL0060_T0026B_E" ,
            "LL0060_T0026B_E-CA379035" ,
            "LL0061_T0009B_C" ,
            "LL0061_T0010b_E" ,
            "LL0062_T0018a_C-IT5T018c" ,
            "LL0062_T0018B_C" ,
            "LL0062_T0018C_C" ,
            "LL0070_T0010a_E" ,
            "LL0071_T0025c_C" ,
            "LL0078_T0004_C" ,
            "LL0078_T0032_C" ,
            "LL0090_T1777_E" ,
            "LL0098_T0512_E" ,
            "LL0099_T0009c_C" ,
            "LL0099_T0010c_C" ,
            "LL0200_T0086_C" ,
            "LL0414_T0035_C-BR5011xx" ,
            "LL0422_T0003_C" ,
            "LL0423_T0503_W" ,
            "LL0431_T0007_C-7Csahara" ,
            "LL0446_T1006_C" ,
            "LL0458_T0073b_W" ,
            "LL0502_T0555B_E",
            "T0045A_W",
            "T0045B_W",
            "T0048_E",
            "T0049_E",
            "T0051A_W" ,
            "T0051B_W",
            "T0052a_E",
            "T0052b_E",
            "T0053A_E" ,
            "T0053B_E" ,
            "T0055_W" ,
            "T0056_E" ,
            "T0057A_E" ,
            "T0057B_E" ,
            "T0057C_E" ,
            "T0057D_E" ,
            "T0058_W" ,
            "T0059_W" ,
            "T0060_W" ,
            "T0061a_E" ,
            "T0061b_E" ,
            "T0061c_E" ,
            "T0062_W" ,
            "T0076_E" ,
            "T0093a_E" ,
            "T0093b_E" ,
            "T0093c_E" ,
            "T0095_E" ,
            "T0097_E" ,
            "T0520a_E" ,
            "T0520b_E" ,
            "T0521A_W" ,
            "T0521B_W" ,
            "T0521C_W" ,
            "T0521D_W" ,
            "T0522_E" ,
            "T0543A_E" ,
            "T0543B_W" ,
            "T0543C_E" ,
            "T0543D_E" ,
            "T0543E_W" ,
            "T0543F_W" ,
            "T0550_E" ,
            "T0558_E" ,
            "T0559a_E" ,
            "T0559b_E" ,
            "T0559c_E" ,
            "T0559d_E" ,
            "T0559e_E" ,
            "T0559f_E" ,
            "T0559g_E" ,
            "T0572_E" ,
            "T0573_E" ,
            "T0576_E" ,
            "T1019_W" ,
            "T1500A_W" ,
            "T1500B_W" ,
            "T1502_E" ,
            "T1503_E" ,
            "T1505_E" ,
            "T1506_E" ,
            "T1511_E" ,
            "T1512a_E" ,
            "T1512b_E" ,
            "T1524_W" ,
            "T1525_E" ,
            "T1529_E" ,
            "T1530_E" ,
            "T1532_E" ,
            "T1533_E" ,
            "T1534_E" ,
            "T1535_E" ,
            "T1536_E" ,
            "T1537_E" ,
            "T1538_E" ,
            "T1539_E" ,
            "T1542_W" ,
            "T1544_E" ,
            "T1545_E" ,
            "T1546_E" ,
            "T1548_W" ,
            "T1550_E" ,
            "T1551_E" ,
            "T1557_E" ,
            "T1558_E" ,
            "T1560_E" ,
            "T1561_E" ,
            "T1564_E" ,
            "T1567_E" ,
            "T1568_E" ,
            "T1569_E" ,
            "T1570_E" ,
            "T1571_E" ,
            "T1572_E" ,
            "T1573_E" ,
            "T1575_E" ,
            "T1577_W" ,
            "T1578_E" ,
            "T1580_E" ,
            "T1582_E" ,
            "T1583_E" ,
            "T1584_E" ,
            "T1585_E" ,
            "T1586_E" ,
            "T1587_E" ,
            "T1589_W" ,
            "T1590_W" ,
            "T1591_E" ,
            "T1592_W" ,
            "T1593_E" ,
            "T1594_E" ,
            "T1595_W" ,
            "T1597_E" ,
            "T1598_E" ,
            "T1599a_W" ,
            "T1599b_W" ,
            "T1600_E" ,
            "T1601_E" ,
            "T1604_W" ,
            "T1605_E" ,
            "T1606_W" ,
            "T1607a_W" ,
            "T1608_E" ,
            "T1610_E" ,
            "T1611_E" ,
            "T1613_E" ,
            "T1614_W" ,
            "T1616_E" ,
            "T1618_E" ,
            "T1619_E" ,
            "T1620_E" ,
            "T1623_E" ,
            "T1626_E" ,
            "T1627_E" ,
            "T1628_E" ,
            "T1629_E" ,
            "T1630_W" ,
            "T1631_E" ,
            "T1632_E" ,
            "T1633_E" ,
            "T1634_E" ,
            "T1635_E" ,
            "T1636_E" ,
            "T1637_E" ,
            "T1639_E" ,
            "T1640_E" ,
            "T1641_E" ,
            "T1642_E" ,
            "T1644_W" ,
            "T1646_W" ,
            "T1647_E" ,
            "T1649_E" ,
            "T1650_E" ,
            "T1651_C" ,
            "T1652_E" ,
            "T1653_E" ,
            "T1654_E" ,
            "T1655_E" ,
            "T1656_E" ,
            "T1658_E" ,
            "T1659a_E" ,
            "T1659b_E" ,
            "T1660_E" ,
            "T1661A_E" ,
            "T1661B_E" ,
            "T1664_E" ,
            "T1665a_E" ,
            "T1665b_E" ,
            "T1667a_E" ,
            "T1667b_E" ,
            "T1668_W" ,
            "T1670_W" ,
            "T1671_W" ,
            "T1674_W" ,
            "T1675_E" ,
            "T1678_E" ,
            "T1684_E" ,
            "T1685B_E" ,
            "T1686_E" ,
            "T1687_E" ,
            "T1688_E" ,
            "T1689_E" ,
            "T1690_E" ,
            "T1691_E" ,
            "T1692_E" ,
            "T1695_E" ,
            "T1697_E" ,
            "T1698_E" ,
            "T1699_E" ,
            "T1700_E" ,
            "T1701_E" ,
            "T1702_W" ,
            "T1703_E" ,
            "T1706_E" ,
            "T1707_E" ,
            "T1708_E" ,
            "T1709_W" ,
            "T1713_E" ,
            "T1715_E" ,
            "T1716_E" ,
            "T1717_E" ,
            "T1718_E" ,
            "T1720_E" ,
            "T1722A.1_W" ,
            "T1722A_W" ,
            "T1722B_W" ,
            "T1724_W" ,
            "T1725_W" ,
            "T1729.1_E" ,
            "T1729.2_E" ,
            "T1729_E" ,
            "T1730_E" ,
            "T1731_E" ,
            "T1732_E" ,
            "T1733_E" ,
            "T1734_E" ,
            "T1735A_E" ,
            "T1735B_E" ,
            "T1736_E" ,
            "T1737_E" ,
            "T1738_E" ,
            "T1739_E" ,
            "T1740_E" ,
            "T1741_E" ,
            "T1742_E" ,
            "T1744_E" ,
            "T1745_E" ,
            "T1746_E" ,
            "T1747_E" ,
            "T1749_E" ,
            "T1750_E" ,
            "T1754_E" ,
            "T1755_E" ,
            "T1757_E" ,
            "T1758_E" ,
            "T1759_E" ,
            "T1760_E" ,
            "T1761_E" ,
            "T1762_E" ,
            "T1765B_W" ,
            "T1766_E" ,
            "T1767_W" ,
            "T1768a_E" ,
            "T1768b_E" ,
            "T1769_E" ,
            "T1770A_W" ,
            "T1770B_W" ,
            "T1770C_W" ,
            "T1771_W" ,
            "T1772b_E" ,
            "T1773_W" ,
            "T1774A_E" ,
            "T1774B_E" ,
            "T1774C_E" ,
            "T1775_C" ,
            "T1776_W" ,
            "T1778_W" ,
            "T1780_W" ,
            "T1781_W" ,
            "T1782_E" ,
            "T1783A_E" ,
            "T1783B_E" ,
            "T1785_E" ,
            "T1786_W" ,
            "T1787_E" ,
            "T1789A_C" ,
            "T1790A_E" ,
            "T1790B_E" ,
            "T1790C_E" ,
            "T1791A_E" ,
            "T1791B_E" ,
            "T1793_E" ,
            "T1794_E" ,
            "T1795A_B" ,
            "T1795A_C" ,
            "T1795B_C" ,
            "T1797_E" ,
            "T1798_E" ,
            "T1799_W" ,
            "T1800_W" ,
            "T1803_W" ,
            "T1804_C" ,
            "T1805_W" ,
            "T1806_W" ,
            "T1807_W" ,
            "T2000_E" ,
            "T2000_E-IT5T2002" ,
            "T1765A_W" ,
            "LL0058_T0546_C-DE5D2230"
        };

        /// <summary>
        /// Filters the base class's TestsDic, keeping each matching key with its file pair
        /// unchanged. The Update number plays no part in the match.
        /// </summary>
        public Dictionary<TestUpdate, Tuple<string, string>> AllowedDic { 
            get
            {
                // A key name may have a cell file name appended after the split character when a
                // folder holds several base cells, so an entry matches the whole name or the part
                // before the first split character. For example, a key "T1600_E" followed by the
                // split character and "CELL1" matches the entry "T1600_E". A dictionary is rebuilt
                // on every access, so callers should keep the result rather than read it repeatedly.
                return TestsDic.Where(x => allowedTest.Exists(s => (Prefix + s) == x.Key.Name || (Prefix + s) == (x.Key.Name.Split(Tests.split)).First())).
                       ToDictionary(x => x.Key, x => x.Value);
            } 
        }
        /// <summary>
        /// Passes the root directory straight to the Tests constructor.
        /// </summary>
        public OurTests(string testsDir) : base(testsDir)
        {
        }

        /// <summary>
        /// Folder name given to the base class for this set, where OfficialTests gives "ENC_ROOT".
        /// </summary>
        protected override string TestDirName
        {
            get
            {
                return "N";
            }
        }

        /// <summary>
        /// error starts empty and gains one message for each .000 file that lacks a matching .vld.
        /// </summary>
        protected override Dictionary<TestUpdate, Tuple<string, string>>? ParseTestDir(string testName, string testDir, out string error)
        {
            error = string.Empty;
            var dirInfo = new DirectoryInfo(testDir);
            var zeroFiles = dirInfo.GetFiles("*.000");
            var firFiles = dirInfo.GetFiles("*.001");
            var vldFiles = dirInfo.GetFiles("*.vld");

            // Null is returned only when the folder has no .000 or no .vld at all. These two
            // checks run before any pairing.
            if (zeroFiles.Length == 0)
            {
                error = testName + " не содержит 000 файла";
                return null;
            }


            if (vldFiles.Length == 0)
            {
                error = testName + " не содержит vld файла";
                return null;
            }



            var dic = new Dictionary<TestUpdate, Tuple<string, string>>();

            // With one base cell, the key is the plain folder name, so AllowedDic matches it as a
            // whole.
            if (zeroFiles.Length == 1)
            {
                var fileName = Path.GetFileNameWithoutExtension(zeroFiles[0].Name);
                // Pairing is by base name compared with ==, so "GB1.000" pairs with "GB1.vld". Any
                // other .vld in the folder is ignored, and "gb1.000" would not pair with
                // "GB1.vld".
                var vld = vldFiles.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f.Name) == fileName);
                if (vld != null)
                {
                    var testUpdate = new TestUpdate() { Name = testName, Update = 0 };
                    var tuple = new Tuple<string, string>(zeroFiles[0].FullName, vld.FullName);
                    dic.Add(testUpdate, tuple);
                }
                else
                {
                    // With no match, the method still returns the dictionary, now empty, so a
                    // caller learns of the missing .vld only through error.
                    error += "Для " + zeroFiles[0].FullName + " нет vld";
                }

            }
            else
            {
                // With several base cells, each gets its own key: the folder name, then
                // Tests.split, then the cell's base name. For example, folder "T1600_E" with cell
                // "CELL1" gives that joined name, which AllowedDic cuts back at the split
                // character.
                foreach (var fileInfo in zeroFiles)
                {
                    var fileName = Path.GetFileNameWithoutExtension(fileInfo.Name);
                    var vld = vldFiles.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f.Name) == fileName);
                    if (vld != null)
                    {
                        // Update is 0 for every cell, so only the appended cell name tells these
                        // entries apart.
                        var testUpdate = new TestUpdate() { Name = testName + split.ToString() + fileName, Update = 0 };
                        var tuple = new Tuple<string, string>(fileInfo.FullName, vld.FullName);
                        dic.Add(testUpdate, tuple);
                    }
                    else
                    {
                        // Messages for several unmatched cells are appended one after another into
                        // the same string.
                        error += "Для " + fileInfo.FullName + " нет vld";
                    }
                }

            }


            // The result may hold fewer cells than the folder has .000 files; the missing ones are
            // named in error.
            return dic;
        }

        /// <summary>
        /// Returns null with an empty error whatever the folder holds, so no catalogue entries come
        /// from this set.
        /// </summary>
        protected override Dictionary<string, Tuple<string, string>>? ParseCatalogsTestDir(string testName, string testDir, out string error)
        {
            error = string.Empty;
            return null;
        }
    }
}
