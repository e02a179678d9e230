/*
 * Carries query-logging details that BulkInsertFromFile sends to the NSP_SETQUERYINFO procedure as
 * a NetQInfo element. Each property's XmlElement name matches the tag that GenerateXmlString
 * writes by hand, and SubeKodu is written under the name Branch.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NetSqlBulk64
{
    [Guid("63DC4BAE-F797-4FB5-80EF-320C9E4E31D4")]
    [ComVisible(true)]
    [XmlRoot(ElementName = "NetQInfo")]
    public class NetQueryInfo64
    {
        [XmlElement(ElementName = "MNo")]
        public Int32 MNo { get; set; }
        [XmlElement(ElementName = "PNo")]
        public Int32 PNo { get; set; }
        [XmlElement(ElementName = "NKul")]
        public Int32 NKul { get; set; }
        [XmlElement(ElementName = "LName")]
        public string LName { get; set; }
        [XmlElement(ElementName = "PCName")]
        public string PCName { get; set; }
        [XmlElement(ElementName = "Log")]
        public string Log { get; set; }
        [XmlElement(ElementName = "OldLogRec")]
        public string OldLogRec { get; set; }
        [XmlElement(ElementName = "ExPrgName")]
        public string ExPrgName { get; set; }
        [XmlElement(ElementName = "FrmCap")]
        public string FrmCap { get; set; }
        [XmlElement(ElementName = "Branch")]
        public Int32 SubeKodu { get; set; }

        /// <summary>
        /// Defaults: numeric fields -1, Log and OldLogRec "E", PCName the local machine name;
        /// BulkInsertFromFile changes a Log of "E" to "B" before sending.
        /// </summary>
        public NetQueryInfo64()
        {
            this.ExPrgName = "NetSqlBulkInsert";
            this.FrmCap = "";
            this.LName = "";
            this.Log = "E";
            this.MNo = -1;
            this.PNo = -1;
            this.NKul = -1;
            this.OldLogRec = "E";
            this.PCName = Environment.MachineName;
            this.SubeKodu = -1;
        }
    }
}
