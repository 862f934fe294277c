using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using System.Globalization;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace S57Lib.Vld
{
    /// <summary>
    /// Формирой выходной вид Log-файла, структуры по которому можно выгрузить на диск
    /// </summary>
    public class Builder
    {
        /// <summary>
        /// Максимальное количество ошибок которые выводить в секцию без вложенностей
        /// Groups / Group / Title  ex. <Group Title="Dataset Entries" Expandable="false">
        /// После выдачи MaxNotTruncated будут выгружены errors в секцию RefBlock /CerTyp/ReferenceList
        /// Group Title="Dataset Entries"
        /// CerTyp/ReferenceList/...        
        /// </summary>
        public int MaxNotTruncated { get; set; } = 200;

        /// <summary>
        /// Если ошибок больше MaxNotTruncated выдавать ссылки на выгруженные 
        /// не более ShowIfTruncated
        /// </summary>
        public int ShowIfTruncated { get; set; } = 10;

        /// <summary>
        /// The tree supplies header metadata, timings and the error list; it must be set before
        /// Build runs.
        /// </summary>
        private S57Tree s57Tree;
        /// <summary>
        /// true if output structure from identical 
        /// object CertTyp/ReferenceList/... neigbour Groups/Group[@Title="Feature and Geometry Errors"]            
        /// false - not exists so all items mode as CertTyp/ReferenceList/... items
        /// entils MaxNotTruncated
        /// </summary>
        private bool NewRef;

        /// <summary>
        /// Список ошибок загружаемых из s57Tree
        /// </summary>
        public List<Error>? Errors { get; set; } = null;

        public Builder(S57Tree s57Tree, bool newRef = false)
        {              
            this.s57Tree = s57Tree;
            NewRef = newRef;
        }

        /// <summary>
        /// Создать выходную структуру
        /// </summary>
        public string Build()
        {          
            // <ClientLogFile>        
            // --------------------------------------------------
            // <Header>            
            // --------------------------------------------------
            string CellName = s57Tree.fileInfo?.Name != null ? s57Tree.fileInfo?.Name.Split('.')[0] : null;                        

            // Entries may be null, such as a missing PSDN, and they are passed on as they are.
            List<string> datasetMetadata = new List<string>();

            if (s57Tree.DSID != null)
            {
                // Only the part before the first dot is kept, for example "CELL.000" becomes
                // "CELL".
                string dsnm = s57Tree.DSID.DSNM.Split('.')[0];
                datasetMetadata.Add("Dataset Name: " + s57Tree.DSID.DSNM.Split('.')[0]);
                datasetMetadata.Add("Dataset Edition: " + s57Tree.DSID.EDTN);
                datasetMetadata.Add("Dataset Update No: " + s57Tree.DSID.UPDN);
                datasetMetadata.Add("Exchange Purpose: " + Utils.GetXmlEnum(typeof(EXPP), s57Tree.DSID.EXPP));
                datasetMetadata.Add($"Intended Usage: {s57Tree.DSID.INTU}");
                datasetMetadata.Add("Update Application Date: " + s57Tree.DSID.UADT);
                datasetMetadata.Add("Issue Date: " + s57Tree.DSID.ISDT);
                datasetMetadata.Add("Edition Number of S-57: " + s57Tree.DSID.STED);
                datasetMetadata.Add("Product Specification: " + Utils.GetXmlEnum(typeof(PRSP), s57Tree.DSID.PRSP));
                datasetMetadata.Add(string.IsNullOrEmpty(s57Tree.DSID.PSDN) ? null : "Product Specification Description: " + s57Tree.DSID.PSDN);
                datasetMetadata.Add("Product Specification Edition: " + s57Tree.DSID.PRED);
                datasetMetadata.Add("Application Profile: " + Utils.GetXmlEnum(typeof(PROF), s57Tree.DSID.PROF));
                datasetMetadata.Add("Producing Agency: " + S57Attribute.Agency.ForMetadata(s57Tree.DSID.AGEN));
                datasetMetadata.Add("DSID Comment: " + s57Tree.DSID.COMT);                
            }

            if (s57Tree.DSSI != null)
            {
                datasetMetadata.Add("Data structure: " + Utils.GetXmlEnum(typeof(DSTR), s57Tree.DSSI.DSTR));
                datasetMetadata.Add($"ATTF Lexical Level: {s57Tree.DSSI.AALL}");
                datasetMetadata.Add($"NATF Lexical Level: {s57Tree.DSSI.NALL}");
                datasetMetadata.Add($"Number of Meta Records: {s57Tree.DSSI.NOMR}");
                datasetMetadata.Add($"Number of Cartographic Records: {s57Tree.DSSI.NOCR}");
                datasetMetadata.Add($"Number of Geo Records: {s57Tree.DSSI.NOGR}");
                datasetMetadata.Add($"Number of Collection Records: {s57Tree.DSSI.NOLR}");
                datasetMetadata.Add($"Number of Isolated Node Records: {s57Tree.DSSI.NOIN}");
                datasetMetadata.Add($"Number of Connected Node Records: {s57Tree.DSSI.NOCN}");
                datasetMetadata.Add($"Number of Edge Records: {s57Tree.DSSI.NOED}");
                datasetMetadata.Add($"Number of Face Records: {s57Tree.DSSI.NOFA}");                       
            }

            if (s57Tree.DSPM != null)
            {
                // Only the value 2 is given a label; every other datum is printed as a bare
                // number.
                datasetMetadata.Add("Horizontal Datum: " + (s57Tree.DSPM.HDAT != 2 ? $"{s57Tree.DSPM.HDAT}" : "2 (WGS 84)"));
                datasetMetadata.Add($"Vertical Datum: {s57Tree.DSPM.VDAT}{Utils.VdatDescription(s57Tree.DSPM.VDAT)}");
                datasetMetadata.Add($"Sounding Datum: {s57Tree.DSPM.SDAT}{Utils.VdatDescription(s57Tree.DSPM.SDAT)}");
                datasetMetadata.Add($"Compilation Scale of Data: {s57Tree.DSPM.CSCL}");
                datasetMetadata.Add($"Units of Depth: {s57Tree.DSPM.DUNI} (m)");
                datasetMetadata.Add($"Units of Height: {s57Tree.DSPM.HUNI} (m)");
                datasetMetadata.Add($"Units of Positional Accuracy: {s57Tree.DSPM.PUNI} (m)");
                datasetMetadata.Add($"Coordinate Units: {(int)s57Tree.DSPM.COUN} (lat/long)");
                // Coordinate Units is written twice, once as the raw value and once as the enum
                // text.
                datasetMetadata.Add("Coordinate Units: " + Utils.GetXmlEnum(typeof(COUN), s57Tree.DSPM.COUN));
                datasetMetadata.Add($"Coordinate Multiplication Factor: {s57Tree.DSPM.COMF}");
                datasetMetadata.Add($"Sounding Multiplication Factor: {s57Tree.DSPM.SOMF}");
                datasetMetadata.Add("DSPM Comment: " + s57Tree.DSPM.COMT);                
            }

            // CellName is also the title of the second group, which the lookup below finds by
            // title; a null CellName matches a null title there.
            LogDocument logDoc = new LogDocument(CellName, "ENC Expert",
                new List<LogGroup>
                {
                    new LogGroup("ENC Expert 1.0.0.9 Copyright ValteTor"),
                    new LogGroup(CellName),
                    new LogGroup("Validation Parameters", new List<string>(){
                        "User: " + System.Environment.UserName,
                        "Validation Start: " + s57Tree.TimeStart.ToString("MMM dd yyyy, HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")),
                        "Preprocessing Time: " + (s57Tree.TimePreprocessed - s57Tree.TimeStart).TotalSeconds.ToString("0.00", CultureInfo.InvariantCulture) + " seconds",
                        "Validation Time: " + (s57Tree.TimeValidated - s57Tree.TimePreprocessed).TotalSeconds.ToString("0.00", CultureInfo.InvariantCulture) + " seconds",
                        "Tolerance (mm): 0.125",
                        "Tolerance (m): 0.05",
                        "Includes IC-ENC Checks: no",
                        "Includes PRIMAR Checks: no",
                        "SCAMIN Policy: SCAMIN Policy not used",
                        "Auto-detect HD ENC: no",
                        "Custom Checklist: custom checks not used"
                    }, true),
                    new LogGroup("Dataset Metadata", datasetMetadata)      
                });

            // Максимальная выгрузка
            logDoc.MaxNotTruncated = MaxNotTruncated;
            // Set before any entries are added, since the limits apply while errors are added.
            logDoc.ShowIfTruncated = ShowIfTruncated;

            // <Groups> - Копии всех ошибок (Error) с разбивкой по Группам (Групп должно быть много)
            // Сортироаать все ошибки перед классификацией по группам
            Errors = s57Tree.Errors.ToList();

            // Sorting before counting and adding sets the order of entries inside each group.
            Errors.Sort();

            // Добавить Header (Inv + Err)
            Dictionary<Cat, int> CountForTailH = new();

            // Counts are kept three ways: by category over all errors, by group and category, and
            // by title and category.
            foreach (var error in Errors)
            {
                // По отдельным заголовкам <LogGroup> (groups.groupI/LogGroup[@Title="Title"])
                if (!CountForTailH.ContainsKey(error.Cat))
                    CountForTailH[error.Cat] = 0;
                CountForTailH[error.Cat]++;

                if (!logDoc.GroupCounters.ContainsKey(error.Group))                
                    logDoc.GroupCounters[error.Group] = new Dictionary<Cat, int>();

                    // These lines run whether or not the group key was just created; the
                    // indentation does not reflect a block.
                    if (!logDoc.GroupCounters[error.Group].ContainsKey(error.Cat))
                        logDoc.GroupCounters[error.Group][error.Cat] = 0;
                    logDoc.GroupCounters[error.Group][error.Cat]++;

                if (!logDoc.TitleCounters.ContainsKey(error.Title))
                    logDoc.TitleCounters[error.Title] = new Dictionary<Cat, int>();

                if (!logDoc.TitleCounters[error.Title].ContainsKey(error.Cat))
                    logDoc.TitleCounters[error.Title][error.Cat] = 0;
                logDoc.TitleCounters[error.Title][error.Cat]++;                
            }

            // First throws if no group carries the cell's title, and the tail with per-category
            // counts is appended to that title.
            logDoc.LogGroups.Where(lg => lg.Title == CellName).First().Title += logDoc.GroupTail(CountForTailH);
            // Both fixed groups are made sure to exist even when no error falls into them, so they
            // always appear in the output.
            logDoc.FindOrAddGroup(Group.Dataset_Entries);
            logDoc.FindOrAddGroup(Group.Feature_and_Geometry_Entries);           

            // <groups.groupI/LogGroup[@Title="[FIXED] Dataset Entries"]</LogGroup>
            // -----------------------------------------------------------------------
            // <LogGroup Title="[FIXED] Dataset Entries" Expandable="true">
            //   <LogEntry Condition="actual" Cat="0x02" Value="0x56DC">
            //      <Message>ENC Calendar Date is too far in the past [MessageFromErrors]</Message>
            //      <Hint>Semantic type: 0x12010000 [ErrorHint]</Hint>
            //      <Datetime Type="2" Year="2014" Month="10" Day="31" UtcOffset="0" />
            //      <ReferenceList>
            //          <Reference SeqId="1" Type="Absolute" EncObjType="Invalid features" EncObjId="Invalid objects" />
            //      </ReferenceList>
            //   </LogEntry>
            //   <LogEntry Condition="actual" Cat="0x02" Value="0x56DE">
            //      <Message>ENC Calendar Date is too far in the future [MessageFromErrors]</Message>
            //      <Hint>Semantic type: 0x12010000 [ErrorHint]</Hint>
            //      <Datetime Type="2" Year="2024" Month="5" Day="13" UtcOffset="0" />
            //      <ReferenceList>
            //          <Reference SeqId="2" Type="Absolute" EncObjType="Invalid features" EncObjId="Invalid objects" />
            //      </ReferenceList>
            //   </LogEntry>
            // </LogGroup>
            // ------------------------------------------------------------------------

            // <groups> - Копии всех ошибок (Error) с разбивкой по Группам (Групп должно быть много)
            // <groups.groupI/LogGroup[@Title="[FIXED] Dataset Entries"]</LogGroup>
            // <groups.groupS/LogGroup[@Title="[FIXED] Feature and Geometry Entries"]</LogGroup>
            // <groups.groupN/LogGroup[@Title="{Error.Title}"]</LogGroup>
            //    <LogEntry Condition="actual" Cat="0x02" Value="0x56DC">
            //      <Message>ENC Calendar Date is too far in the past [MessageFromErrors]</Message>
            //      <Hint>Semantic type: 0x12010000 [ErrorHint]</Hint>
            //      <Datetime Type="2" Year="2014" Month="10" Day="31" UtcOffset="0" />
            //      <ReferenceList>
            //          <Reference SeqId="1" Type="Absolute" EncObjType="Invalid features" EncObjId="Invalid objects" />
            //      </ReferenceList>
            //   </LogEntry>
            // </LogGroup>

            foreach (var error in Errors)
            {
                // One failing error is skipped silently so the rest of the report is still
                // written.
                try
                {
                    // Add can return null, for example once entries are cut back, and then the
                    // hook does not fire.
                    LogEntry? logEntry = logDoc.Add(error, NewRef);
                    if (logEntry != null)
                        error.EntryHook(logEntry, new EventArgs());
                }
                catch
                {                    
                }
            }

            return logDoc.Serialize();
        }
    }

    /// <summary>
    /// Object-Enc <S101_ENC_CERTIFICATE_Type>
    /// S101_ENC_CERTIFICATE_Type.ReferenceList<Reference>
    ///     EncObjId in log[@EncObjType, <LogEntry>Reference]
    ///     EncObjType in log[@EncObjType, <LogEntry>Reference]
    /// </summary>
    public class EncObject
    {
        /// <summary>
        /// Тип объекта для ошибки
        /// log[@EncObjType]/LogGroup/LogEntry/ReferenceList/Reference[EncObjType]
        /// Тип объекта FRID или XmlRelatedObject
        /// </summary>
        public CData? EncObjType { get; set; }

        /// <summary>
        /// Идентификатор объекта для ошибки
        /// log[@EncObjType]/LogGroup/LogEntry/ReferenceList/Reference[EncObjId]
        /// ID объекта FRID или XmlRelatedObject
        /// </summary>
        public CData? EncObjId { get; set; }

        public EncObject() { }

        /// <summary>
        /// Извлечь EncObjId и EncObjType из объекта
        /// </summary>
        /// <param name="obj"></param>
        public EncObject(object obj)
        {
            // Type and ID come from the record name and the record ID; the ID is zero-padded to
            // ten digits.
            if (obj is S57Lib.S57Objects.S57Object o)
            {
                EncObjType = o.FRID?.RCNM.ToString();
                EncObjId = o.FRID?.RCID.ToString("D10");
            }
            else if (obj is FRID o1)
            {
                EncObjType = o1.RCNM.ToString();
                EncObjId = o1.RCID.ToString("D10");
            }
            else if (obj is VRID rid)
            {
                EncObjType = rid.RCNM.ToString();
                EncObjId = rid.RCID.ToString("D10");
                // A VRID part number is added in angle brackets, for example 0000000012<3>.
                if (rid.Num != null)
                    EncObjId += $"<{rid.Num}>";
            }
            else if (obj is S57Lib.Errors.Error.XmlRelatedObject xml)
            {
                EncObjType = xml.EncObjType;
                EncObjId = xml.EncObjId;
            }

            // Check for RCNM.FE is not empty else EncObjType = string.Empty; to use Invalid features
            if (!Enum.GetNames(typeof(RCNM)).ToList().Contains((string)EncObjType) || (int)Enum.Parse<RCNM>((string)EncObjType) < (int)RCNM.FE)
                EncObjType = string.Empty;
        }
    }

}
