/*
 * Builds XML strings from objects, either through XmlSerializer or, for NetQueryInfo64, by hand in
 * the form BulkInsertFromFile sends to the logging procedure.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace NetSqlBulk64
{
    public static class XmlSerializerUtil
    {
        /// <summary>
        /// Writes through ExtentedStringWriter so the declaration names UTF-8 instead of the UTF-16
        /// a plain StringWriter reports; the runtime type is serialized, so a null argument throws.
        /// </summary>
        public static string SerializeObject<T>(this T toSerialize)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            StringBuilder textBuilder = new StringBuilder();
            using (ExtentedStringWriter textWriter = new ExtentedStringWriter(textBuilder, Encoding.UTF8))
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textBuilder.ToString();
            }
        }
        
        /// <summary>
        /// Declares iso-8859-9 in the header, wraps each value with LogTag using the element names
        /// from NetQueryInfo64's attributes, and ends with a newline.
        /// </summary>
        public static string GenerateXmlString(NetQueryInfo64 toSerialize)
        {
            string strXmlString = "";

            strXmlString = @"<?xml version=""1.0"" encoding=""iso-8859-9""?>"
                    + @"<NetQInfo>"
                    + LogTag("MNo", Convert.ToString(toSerialize.MNo))
                    + LogTag("PNo", Convert.ToString(toSerialize.PNo))
                    + LogTag("NKul", Convert.ToString(toSerialize.NKul))
                    + LogTag("LName", toSerialize.LName)
                    + LogTag("PCName", toSerialize.PCName)
                    + LogTag("Log", toSerialize.Log)
                    + LogTag("OldLogRec", toSerialize.OldLogRec)
                    + LogTag("ExPrgName", toSerialize.ExPrgName)
                    + LogTag("FrmCap", toSerialize.FrmCap)
                    + LogTag("Branch", Convert.ToString(toSerialize.SubeKodu))
                    + @"</NetQInfo>";

            strXmlString = strXmlString + Environment.NewLine;

            return strXmlString;
        }

        /// <summary>
        /// Trims the value and wraps it in CDATA so characters such as &lt; and &amp; need no
        /// escaping; null or blank input gives an empty section, so LogTag("Log", " B ") returns
        /// &lt;Log&gt;&lt;![CDATA[B]]&gt;&lt;/Log&gt;.
        /// </summary>
        public static string LogTag(string TagName, string TagValue)
        {   
            string StrTagValue = "";

            if (TagValue == null || TagValue.Trim().Length == 0) StrTagValue = "";
            else StrTagValue = TagValue.Trim();

            return "<" + TagName + "><![CDATA[" + StrTagValue + "]]>" + "</" + TagName + ">";
        }
    }
}
