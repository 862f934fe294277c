/*
 * Compares the validation log produced for one check group against a reference log from the 7Cs
 * Analyzer, and reports every difference as an XML comment and in a count. Test first cuts the
 * group out of the generated log with MakeXml. MakeXmlCommented then walks that text and the
 * reference file together, comparing wrapper and title lines one by one. Meanwhile it gathers
 * LogEntry blocks from both sides into Entry objects, pairs them by name and diffs them line by
 * line, letting coordinates differ by a per-group tolerance. errorCount is filled by
 * MakeXmlCommented, and Test returns it.
 */
using S57Lib.Errors;
using S57Lib.Vld;
using System.Globalization;
using System.Text.RegularExpressions;
using Errors = S57Lib.Errors;
namespace S57Lib.Test
{
    public class XmlTester
    {
        List<Errors.Error> errors;
        string vld;
        string xmlString;
        /// <summary>
        /// errors is only checked for emptiness. vld is the reference file path, and an empty one
        /// skips the comparison. A null or empty xmlString makes MakeXml read the generated log
        /// from ../../../vld.vld instead.
        /// </summary>
        public XmlTester(List<Errors.Error> errors, string vld, string xmlString=null)
        {
            this.errors = errors;
            this.vld = vld;
            this.xmlString = xmlString;
        }

        /// <summary>
        /// Stays -1 until MakeXmlCommented runs; that method resets it to 0 and adds one per
        /// reported difference.
        /// </summary>
        int errorCount = -1;
        /// <summary>
        /// Entry.name rewrites this message into bug573to on either side, so entries differing only
        /// in these two messages share a key. The line diff accepts the pair as equal only when the
        /// reference line has the first text and the generated line the second.
        /// </summary>
        const string bug573from = @"NINFOM is encoded without a corresponding value for INFORM.";
        const string bug573to = @"NPLDST is encoded without a corresponding value for PILDST.";
        /// <summary>
        /// LogEntry blocks from the reference file and from the generated log respectively.
        /// MakeXmlCommented fills both and then pairs them in entries.
        /// </summary>
        private List<Entry> entries7c = new List<Entry>();
        private List<Entry> entriesMy = new List<Entry>();
        /// <summary>
        /// Holds the raw lines of one LogEntry block together with the object type, id and message
        /// pulled out of them.
        /// </summary>
        class Entry {
            public List<string> lines = new List<string>();
            public string encObjType = "";
            public string encObjId = "";
            public string message = "";
            /// <summary>
            /// Pairing key: type T, id 7 and message M give "T7| M". Appending dots to message
            /// makes duplicate keys distinct.
            /// </summary>
            public string name {
                get {
                    string m = message.Replace(bug573from, bug573to);
                    return encObjType + encObjId + "| " + m;
                }
            }
            /// <returns>true - needs more lines</returns>
            public bool addLine(string line) {
                this.lines.Add(line);
                if (line.StartsWith("                        <EncObjType>")) {
                    encObjType = line.Trim().Replace("<EncObjType><![CDATA[", "").Replace("]]></EncObjType>", "");
                } else if (line.StartsWith("                        <EncObjId>")) {
                    encObjId = line.Trim().Replace("<EncObjId><![CDATA[", "").Replace("]]></EncObjId>", "");
                } else if (line.StartsWith("                <Message>")) {
                    message = line.Trim().Replace("<Message><![CDATA[", "").Replace("]]></Message>", "");
                }
                bool isLast = line == "            </LogEntry>";
                return !isLast;
            }
        }

        /// <summary>
        /// Pairs a reference entry with a generated one under the same name; either side stays null
        /// when it has no partner.
        /// </summary>
        class DoubleEntry {
            public Entry entry7c = null;
            public Entry entryMy = null;
        }
        /// <summary>
        /// Sorted by name, so the final diff lists entries in key order rather than in log order.
        /// </summary>
        SortedDictionary<string, DoubleEntry> entries = new SortedDictionary<string, DoubleEntry>();
        /// <summary>
        /// With saveToFiles set, both the extracted and the commented log go to fixed relative
        /// paths. Otherwise, a commented log reporting any errors is kept under a timestamped name,
        /// but only if the vld_out_commented directory already exists.
        /// </summary>
        public int Test(string groupName, bool saveToFiles = true)
        {
            string xmlOut = MakeXml(groupName);
            if (saveToFiles)
            {
                Utils.SaveFile(xmlOut, "../../../vld_out.xml");
            }
            string commented = MakeXmlCommented(xmlOut, groupName);
            if (saveToFiles)
            {
                Utils.SaveFile(commented, "../../../vld_out_commented.xml");
            }
            else if (!commented.StartsWith("<!-- 0 ERRORS FOUND ") 
                && Directory.Exists("../../../../vld_out_commented"))
            {
                Utils.SaveFile(commented, $"../../../../vld_out_commented/{groupName}_{DateTime.Now.ToString("yyyMMddhhmmssffff")}.xml");
            }
            return errorCount;
        }
        /// <summary>
        /// When errors is empty only the bare LogDocument wrapper is returned. MakeXmlCommented
        /// then reports the group as not generated if the reference has it.
        /// </summary>
        private string MakeXml(string groupName) {
            string xml = "<LogDocument Toolname=\"7Cs Analyzer\">\r\n";
            List<string> strings = string.IsNullOrEmpty(xmlString) ? File.ReadAllLines("../../../vld.vld").ToList() : xmlString.Split("\r\n").ToList();
            if (errors.Any()) {
                string logGroupTitle = "";
                while (strings.Any()) {
                    // Remembers the latest outer group title, cut at " : " and closed again, so '
                    // <LogGroup Title="X : 3">' becomes '    <LogGroup Title="X">'.
                    if (strings.First().StartsWith("    <LogGroup Title=\"")) {
                        logGroupTitle = strings.First().Split(" : ")[0] + "\">\r\n";
                    }
                    // The inner group is matched by its eight-space indentation and the name
                    // followed by " :", so a group whose name only starts with groupName does not
                    // match. If nothing matches, this loop consumes every line and only the
                    // document wrapper remains.
                    if (strings.First().StartsWith("        <LogGroup Title=\"" + groupName + " :")) {
                        xml = xml + logGroupTitle + strings.First() + "\r\n";
                        strings.RemoveAt(0);
                        break;
                    }
                    strings.RemoveAt(0);
                }
                // Copies the group up to and including its closing line. The break leaves that
                // line at the head, where the next loop discards it while looking for the outer
                // close.
                while (strings.Any()) {
                    xml = xml + strings.First() + "\r\n";
                    if (strings.First() == "        </LogGroup>") { break; }
                    strings.RemoveAt(0);
                }
                // Skips any sibling groups until the outer group closes, so exactly one inner
                // group is kept.
                while (strings.Any()) {
                    if (strings.First() == "    </LogGroup>") {
                        xml = xml + strings.First() + "\r\n";
                        break;
                    }
                    strings.RemoveAt(0);
                }
            }
            xml += "</LogDocument>";
            return xml;
        }
        private string MakeXmlCommented(string outXml, string groupName)
        {
            string xmlOut = "";
            // Counts the lines read from outXml: 1 marks the outer group title and 2 the inner
            // group title. The jump to 3 after the inner group closes keeps later lines out of
            // both roles.
            int mode = 0;
            errorCount = 0;
            // Tolerance is in minutes of arc, because TryParseCoord returns degrees times 60 plus
            // minutes. 0.01 is 0.6 seconds, and the named groups get 0.2 or 0.5.
            double prec = 0.01;
            if (groupName == "TssronOverlapsTsezne") {
                prec = 0.2;
            }
            if (groupName == "TsscrsOverlapsTsezne") {
                prec = 0.2;
            }

            if (groupName == "CblareLndare") {
                prec = 0.5;
            }

            if (groupName == "SbdareLndare") {
                prec = 0.5;
            }

            // With no reference path nothing is compared, and errorCount stays 0.
            if (!String.IsNullOrEmpty(vld))
            {
                List<string> vlds = File.ReadAllLines(vld).ToList();
                Entry entryMy = null;
                bool recordMyStart = false;
                using (StringReader reader = new StringReader(outXml))
                {
                    string lastLoggerGroupLine = "---";
                    string strLogGroup = "---";
                    string currentLogGroupTitle = "---";
                    while (true)
                    {
                        string? s = reader.ReadLine();
                        if (s == null)
                        {
                            reader.Close();
                            break;
                        }
                        if (mode == 1)
                        {
                            // Runs only on the outer title line. Both variables lose the closing
                            // quote and bracket, as in '    <LogGroup Title="X'. strLogGroup keeps
                            // only the text before '=', so it matches any outer group title line.
                            lastLoggerGroupLine = s.Replace("\">", "");
                            strLogGroup = lastLoggerGroupLine.Split('=')[0];
                        }

                        string logGroup = "        <LogGroup Title=\"" + groupName + " ";

                        // When outXml has no group, its second line is "</LogDocument>". If the
                        // reference holds this group, the group was expected but not generated.
                        if (mode == 1 && s == "</LogDocument>" && vlds.Where((string s) => { return s.StartsWith(logGroup); }).Any())
                        {
                            xmlOut += "<!-- LOG GROUP '" + groupName + "' WAS NOT GENERATED -->\r\n";
                            xmlOut += s + "\r\n";
                            errorCount++;
                        } else if(mode == 2 && s.Trim() != "</LogGroup>") {
                            string? v = vlds.FirstOrDefault();
                            while (v != null && !v.StartsWith(logGroup)) {
                                if (vlds.Any() && vlds.First().StartsWith(strLogGroup)) {
                                    currentLogGroupTitle = vlds.First().Split(" :")[0];
                                }
                                if (vlds.Any()) {
                                    vlds.RemoveAt(0);
                                }
                                v = vlds.FirstOrDefault();
                            }
                            // The reference lacks this group. The placeholder still goes in, so
                            // the generated entries are later printed as unmatched.
                            if(v == null) {
                                xmlOut = xmlOut + s + "\r\n";
                                xmlOut = xmlOut + "<!-- LOG GROUP '" + groupName + "' was not found in 7CS ANALYZER vld -->\r\n";
                                xmlOut += "<!-- **LogEntries** -->\r\n";
                                errorCount++;
                            } else {
                                // The outer titles disagree, so the reference's outer title is
                                // shown.
                                if (lastLoggerGroupLine != currentLogGroupTitle)
                                {
                                    xmlOut += "<!--" + currentLogGroupTitle.Trim() + "\"> -->\r\n";
                                    errorCount++;
                                }
                                xmlOut += s + "\r\n";
                                // A differing reference title is shown but is not counted when it
                                // contains "(10 shown)".
                                if (s != v)
                                {
                                    xmlOut += "<!--    " + v.Trim() + " -->\r\n";
                                    if(!v.Contains("(10 shown)")) {
                                        errorCount++;
                                    }
                                }
                                bool record7c = false;
                                Entry entry7c = null;
                                // Consumes the whole reference group. EncFoid and EncLnam lines
                                // are dropped, two spellings are normalised to the generated form,
                                // and each LogEntry block is gathered into entries7c.
                                while(true) {
                                    if(vlds.Any() && vlds.First().Trim().StartsWith("<EncFoid>")) {
                                        vlds.RemoveAt(0);
                                    }
                                    if(vlds.Any() && vlds.First().Trim().StartsWith("<EncLnam>")) {
                                        vlds.RemoveAt(0);
                                    }
                                    string? v7 = vlds.FirstOrDefault();
                                    // 180 W and 180 E name the same meridian but would parse to
                                    // -10800 and 10800 minutes, so the reference is rewritten to
                                    // E.
                                    v7 = v7?.Replace("<PosLon><![CDATA[180 00.000000 W]]></PosLon>", "<PosLon><![CDATA[180 00.000000 E]]></PosLon>");
                                    v7 = v7?.Replace("<S57ClassDescription/>", "<S57ClassDescription></S57ClassDescription>");
                                    // At the reference group's end the placeholder is emitted and
                                    // the rest of the reference up to "</LogDocument>" is skipped.
                                    // s becomes the close line, so mode moves to 3 and the wrapper
                                    // check below does not flag it.
                                    if (v7 == "        </LogGroup>") {
                                        xmlOut += "<!-- **LogEntries** -->\r\n";
                                        while (vlds.FirstOrDefault() != "</LogDocument>" && vlds.Any()) {
                                            vlds.RemoveAt(0);
                                        }
                                        s = v7; 
                                        break;
                                    }
                                    if(record7c) {
                                        record7c = entry7c.addLine(v7);
                                        if(!record7c) {
                                            entries7c.Add(entry7c);
                                        }
                                    } else if(v7.StartsWith("            <LogEntry Severity=\"")) {
                                        entry7c = new Entry();
                                        entry7c.addLine(v7);
                                        record7c = true;
                                    }
                                    if (vlds.Count > 0) {
                                        vlds.RemoveAt(0);
                                    }
                                }
                            }
                        } else if(recordMyStart) {
                            recordMyStart = entryMy.addLine(s);
                            if(!recordMyStart) {
                                entriesMy.Add(entryMy);
                            }
                        } else if(s.StartsWith("            <LogEntry Severity=\"")) {                            
                            entryMy = new Entry();
                            entryMy.addLine(s);
                            recordMyStart = true;
                        } else {
                            xmlOut += s + "\r\n";
                        }
                        // The same EncFoid and EncLnam lines are removed from the reference head
                        // before the line-by-line check.
                        if (vlds.Any() && vlds.First().Trim().StartsWith("<EncFoid>")) {
                            vlds.RemoveAt(0);
                        }
                        if (vlds.Any() && vlds.First().Trim().StartsWith("<EncLnam>")) {
                            vlds.RemoveAt(0);
                        }
                        // Advances the reference by one line per generated line. A differing line
                        // is shown and counted unless it is the XML declaration, a document or
                        // group wrapper, or an outer group title, which are not compared here.
                        if (vlds.Any()) {
                            string? vld = vlds.First();
                            // The reference declaration is rewritten to the generated spelling so
                            // that the exclusion below recognises it.
                            vld = vld.Replace("<?xml version='1.0' encoding='UTF-8'?>", "<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                            if (vld != null && vld != s &&
                                    vld != "<?xml version=\"1.0\" encoding=\"utf-8\"?>" &&
                                    s != "</LogDocument>" && s.Trim() != "<LogGroup>" && s.Trim() != "</LogGroup>" && s.Trim() != "<LogGroup />" &&
                                    s != "<LogDocument Toolname=\"7Cs Analyzer\" />" && !s.StartsWith(strLogGroup)) {
                                // Strips five leading whitespace characters, the length of "<!--
                                // ", so the commented text keeps its column.
                                xmlOut += "<!-- " + Regex.Replace(vld, "^\\s{5}", "") + " -->\r\n";
                                errorCount++;
                            }
                            vlds.RemoveAt(0);
                        }
                        mode++;
                        if(s == "        </LogGroup>") { mode = 3; }
                    }
                }
            }

            // Duplicate names get dots appended to the message until they are unique, so three
            // identical reference entries become keys M, M. and M..
            foreach (var s in entries7c) {
                while(entries.ContainsKey(s.name)) {
                    s.message += ".";
                }
                entries.Add(s.name, new DoubleEntry() { entry7c = s });
            }
            // A generated entry skips only keys that already have a generated partner, so the n-th
            // duplicate on one side pairs with the n-th on the other. Any surplus entries get new
            // keys.
            foreach (var s in entriesMy) {
                while(entries.ContainsKey(s.name) && entries[s.name].entryMy != null) {
                    s.message += ".";
                }
                if(!entries.ContainsKey(s.name)) {
                    entries.Add(s.name, new DoubleEntry());
                }
                entries[s.name].entryMy = s;
            }

            string xmlIn = "";
            foreach (var n in entries) {
                // Unmatched reference entries are printed fully commented. Unmatched generated
                // entries are printed as live XML under a comment. Each one counts as one error.
                if (n.Value.entryMy == null) {
                    xmlIn += "\r\n       <!-- The following LogEntry was not found in GENERATED vld:\r\n            ======================================================\r\n" + 
                        string.Join("\r\n", n.Value.entry7c.lines) + " -->\r\n";
                    errorCount++;
                    continue;
                }
                if (n.Value.entry7c == null) {
                    xmlIn += "\r\n       <!-- The following LogEntry was not found in 7CS ANALYZER vld:\r\n            ========================================================= -->\r\n" + 
                        string.Join("\r\n", n.Value.entryMy.lines) + "\r\n";
                    errorCount++;
                    continue;
                }

                // Paired entries are walked line by line, with i over the generated lines and j
                // over the reference lines; identical lines are written once.
                xmlIn += "\r\n";
                for(int i = 0, j = 0; i < n.Value.entryMy.lines.Count || j < n.Value.entry7c.lines.Count; i++, j++) {
                    if(i < n.Value.entryMy.lines.Count) {
                        string ent = n.Value.entryMy.lines[i];
                        xmlIn += ent + "\r\n";
                        if(j < n.Value.entry7c.lines.Count) {
                            string ent7 = n.Value.entry7c.lines[j];
                            if(ent7 != ent && (ent7.Trim() != "<Message><![CDATA[NINFOM is encoded without a corresponding value for INFORM.]]></Message>" || ent.Trim() != "<Message><![CDATA[NPLDST is encoded without a corresponding value for PILDST.]]></Message>")) {
                                bool is7c = TryParseCoord(ent7, out double c7, out bool isLat7);
                                bool isMy = TryParseCoord(ent, out double cMy, out bool isLatMy);
                                // Same-axis coordinates within prec pass, and the reference value
                                // is appended as a comment. For example, 59 54.267903 N against 59
                                // 54.270000 N differ by 0.002097 minutes and pass at prec 0.01.
                                if(is7c && isMy && isLat7 == isLatMy && Math.Abs(c7 - cMy) < prec) {
                                    xmlIn = xmlIn.TrimEnd() + " <!-- " + Regex.Replace(ent7, @"^\s*<PosL(at|on)><!\[CDATA\[(\d+ \d{2}.\d{6} [NEWS])\]\]><\/PosL(at|on)>$", "$2") + " -->\r\n";
                                } else if(is7c && !isMy) {
                                    xmlIn += "***end***";
                                    // Removing five spaces plus the trimmed text leaves the
                                    // indentation minus five, so "<!-- " puts the text back in its
                                    // original column.
                                    xmlIn = xmlIn.Replace(ent + "\r\n***end***", ent7.Replace("     " + ent7.Trim(), "") + "<!-- " + ent7.Trim() + " -->\r\n");
                                    errorCount++;
                                    i--;//exclude adding missed xml
                                } else if(!is7c && isMy) {
                                    xmlIn += ent.Replace("     " + ent.Trim(), "") + "<!-- NO COORDINATES -->\r\n";
                                    errorCount++;
                                    j--;//exclude adding redundant xml
                                } else {
                                    // Any other mismatch shows the reference line commented
                                    // beneath the generated one.
                                    xmlIn += ent7.Replace("     " + ent7.Trim(), "") + "<!-- " + ent7.Trim() + " -->\r\n";
                                    errorCount++;
                                }
                            }
                        } else {
                            // The generated entry is longer, so each extra line gets an empty
                            // comment marker.
                            xmlIn += ent.Replace("     " + ent.Trim(), "") + "<!-- -->\r\n";
                            errorCount++;
                        }
                    } else {
                        // The reference entry is longer, so its extra lines are shown commented.
                        string ent = n.Value.entry7c.lines[j];
                        xmlIn += ent.Replace("     " + ent.Trim(), "") + "<!-- " + ent.Trim() + " -->\r\n";
                        errorCount++;
                    }
                }
            }
            // The header carries the count and the reference path, and the placeholder is replaced
            // by the pairwise diff. Test looks for a header of zero errors.
            return $"<!-- {errorCount} ERROR{(errorCount == 1 ? "" : "S")} FOUND IN {vld} -->\r\n" + xmlOut.Replace("<!-- **LogEntries** -->", xmlIn);
        }
        //<PosLat><![CDATA[59 54.267903 N]]></PosLat>
        private bool TryParseCoord(string s, out double c, out bool isLat) {
            c = 0;
            isLat = false;
            // Converts a PosLat or PosLon line into signed minutes. For example, "59 54.267903 N"
            // gives 59*60 + 54.267903 = 3594.267903, and S or W negates the result. isLat tells
            // the axes apart, and any other line returns false.
            Match m = Regex.Match(s, @"^\s*<PosL(at|on)><!\[CDATA\[(\d+) (\d{2}.\d{6}) ([NEWS])\]\]><\/PosL(at|on)>$");
            if(!m.Success) {
                return false;
            }
            isLat = m.Groups[1].Captures[0].Value == "at";
            int d;
            if(!int.TryParse(m.Groups[2].Captures[0].Value, out d)) {
                return false;
            }
            c = d * 60;
            double min;
            if (!double.TryParse(m.Groups[3].Captures[0].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out min)) {
                return false;
            }
            c += min;
            if(new string[] { "S", "W" }.Contains(m.Groups[4].Captures[0].Value)) {
                c *= -1;
            }

            return true;
        }
    }
}
