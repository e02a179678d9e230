/*
 * Static helpers for the rest of the program: number and date text conversion, clipboard and image
 * handling, an SQL insert for the clipboard image after a SolidWorks command, and extension
 * methods that build and read List<ILBOMSettingOption>. Every Add...ToSettingOptionList method
 * goes through AddSettingOption, which creates an LBOMSettingOption with Value and DefaultValue
 * equal and appends it. The GetOptionValue overloads read options back by Name and convert the
 * text, so booleans must round-trip as "True"/"False". OlcuBrStrAyarla uses ToLongString and
 * GetZeros to drop scientific notation before cutting decimals.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace ElveTor.Utils
{
    public static class LBOMUtils
    {
        /// <summary>
        /// True when the reader's position equals the stream length. Length needs a seekable stream
        /// and throws NotSupportedException otherwise.
        /// </summary>
        public static bool EOF(this BinaryReader binaryReader)
        {
            var stream = binaryReader.BaseStream;
            return (stream.Position == stream.Length);
        }

        /// <summary>
        /// Kills the process and blocks until it has exited. A null process is skipped, and any
        /// exception, such as one from a process that already ended, is swallowed.
        /// </summary>
        public static void ProcessDestroy(Process pProcess)
        {
            try
            {
                if (pProcess != null)
                {
                    pProcess.Kill();
                    pProcess.WaitForExit();
                    pProcess = null;
                }
            }
            catch { }
        }

        public static string Trnk(string pStr)
        {
            // abc becomes 'abc', and a null string gives ''.
            return "'" + pStr + "'";
        }

        public static int StrToIntOrDefault(
            string value,
            int defaultValue = 0)
        {
            // Uses the current culture; null, empty, non-numeric or out-of-range text gives the
            // default, e.g. "12a" gives 0.
            return int.TryParse(value, out int result)
                ? result
                : defaultValue;
        }

        public static double StrToDoubleOrDefault(
            string value,
            double defaultValue = 0)
        {
            // Parsing follows the current culture, so whether "1.5" or "1,5" is read as one and a
            // half depends on that culture's decimal separator.
            return double.TryParse(value, out double result)
                ? result
                : defaultValue;
        }

        public static string DateToDBStr(DateTime pDatetime)
        {
            return pDatetime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string FloatToDBStr(double pDbl)
        {
            // Formats with the current culture, so the decimal separator may be a comma.
            return pDbl.ToString();
        }

        public static string GetStringValue(this Newtonsoft.Json.Linq.JToken pjt)
        {
            // A null token gives an empty string; otherwise the token's own ToString text is
            // returned.
            if (pjt != null)
                return pjt.ToString();
            else
                return "";
        }

        /// <summary>
        /// Cuts, without rounding, to at most five digits after a comma. With a comma culture,
        /// 1.234567 becomes "1,234567" and then "1,23456". For 2.5, Substring(0, 5) throws, so the
        /// fallback keeps "2,5". For 3 there is no parts[1], so the inner catch returns "3". Text
        /// with no comma is returned whole.
        /// </summary>
        public static string OlcuBrStrAyarla(double value)
        {
            string tmp = ToLongString(value);
            string result = "";
            string[] parts = tmp.Split(',');

            try { result = parts[0] + "," + parts[1].Substring(0, 5); }
            catch { try { result = parts[0] + "," + parts[1].Substring(0, parts[1].Length); } catch { result = parts[0]; } }
            return result;
        }

        private static string ToLongString(double input)
        {
            // Expands scientific notation into plain digits. With a '.' culture, 1.5E-05 splits
            // into "1.5" and "-05", joins the digits to "15" and prefixes "0." plus four zeros,
            // giving "0.000015". 1.5E+20 gives "15" followed by 19 zeros.
            string str = input.ToString().ToUpper();

            // if string representation was collapsed from scientific notation, just return it:
            if (!str.Contains("E")) return str;

            bool negativeNumber = false;

            if (str[0] == '-')
            {
                str = str.Remove(0, 1);
                negativeNumber = true;
            }

            // Uses the current culture's separator because input.ToString above used it too.
            string sep = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            char decSeparator = sep.ToCharArray()[0];

            string[] exponentParts = str.Split('E');
            string[] decimalParts = exponentParts[0].Split(decSeparator);

            // fix missing decimal point:
            if (decimalParts.Length == 1) decimalParts = new string[] { exponentParts[0], "0" };

            int exponentValue = int.Parse(exponentParts[1]);

            string newNumber = decimalParts[0] + decimalParts[1];

            string result;

            if (exponentValue > 0)
            {
                result =
                    newNumber +
                    GetZeros(exponentValue - decimalParts[1].Length);
            }
            else // negative exponent
            {
                result =
                    "0" +
                    decSeparator +
                    GetZeros(exponentValue + decimalParts[0].Length) +
                    newNumber;

                // Trims the trailing zeros left by the digit join, such as the one added above.
                result = result.TrimEnd(new char[] { '0' });
            }

            if (negativeNumber)
                result = "-" + result;

            return result;
        }

        /// <summary>
        /// A negative count is treated as its absolute value, so the negative-exponent branch above
        /// gets a positive zero count; zero or less after that yields an empty string.
        /// </summary>
        private static string GetZeros(int zeroCount)
        {
            if (zeroCount < 0)
                zeroCount = Math.Abs(zeroCount);

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < zeroCount; i++) sb.Append("0");

            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string when the clipboard holds no image. Otherwise the image is
        /// serialized with BinaryFormatter and returned as base64. The WinForms Clipboard needs an
        /// STA thread.
        /// </summary>
        public static string GetImage()
        {
            string result = "";
            if (Clipboard.ContainsImage())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                using (Image image = Clipboard.GetImage())
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        formatter.Serialize(memoryStream, image);
                        byte[] imageBytes = memoryStream.ToArray();
                        result = Convert.ToBase64String(imageBytes);
                    }
                }
            }
            return result;
        }

        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            // Uses the smaller ratio so both limits hold and the aspect ratio is kept: 400x200
            // into 100x100 gives ratios 0.25 and 0.5 and a 100x50 result. Smaller images are
            // enlarged. The caller owns the new bitmap, and the source is not disposed.
            var ratioX = (double)maxWidth / image.Width;
            var ratioY = (double)maxHeight / image.Height;
            var ratio = Math.Min(ratioX, ratioY);

            // The casts truncate; a side that truncates to 0 makes the Bitmap constructor throw.
            var newWidth = (int)(image.Width * ratio);
            var newHeight = (int)(image.Height * ratio);

            var newImage = new Bitmap(newWidth, newHeight);

            using (var graphics = Graphics.FromImage(newImage))
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);

            return newImage;
        }

        public static byte[] ImageToBinary(Image image)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the position at the end, so without this rewind ReadBytes would return
            // no bytes.
            stream.Position = 0;
            BinaryReader reader = new BinaryReader(stream);
            return reader.ReadBytes((int)stream.Length);
        }

        public static string GetConfigMasImageInsertSql(SolidWorks.Interop.sldworks.SldWorks SolidWorksApplication, string pTaslakKodu)
        {
            // Runs SolidWorks command 604, then reads the clipboard. If the clipboard then holds
            // no image, image is null and Save throws.
            SolidWorksApplication.RunCommand(604, "");
            string result = "";
            int count = 0;
            using (Image image = Clipboard.GetImage())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    byte[] imageBytes = memoryStream.ToArray();
                    // Encodes the JPEG bytes as one hexadecimal literal with a 0x prefix and no
                    // dashes; count keeps the byte length for BILGIBOYUT.
                    result = "0x" + BitConverter.ToString(imageBytes).Replace("-", "");
                    count = imageBytes.Count();
                    memoryStream.Close();
                }
            }
            // Only images under 5000000 bytes produce an INSERT statement; larger ones give an
            // empty string, which the caller must check.
            if (count < 5000000)
            {
                // A null code counts as empty, and single quotes are doubled to fit inside the
                // quoted literal.
                string taslakKodu = (pTaslakKodu ?? "").Replace("'", "''");
                return "INSERT INTO EVRAK (TABLOTIPI, KOD, EVRAKTIPI, ACIKLAMA,DOSYAADI, BILGIBOYUT, BILGI) VALUES (0, 'CONFIGMAS_" + taslakKodu + "', 0, 'Solidworks', 'sld.jpg', " + count.ToString() + "," + result + ")";
            }
            else
                return "";
        }

        public static ILBOMSettingOption AddSettingOption(this List<ILBOMSettingOption> fSettingOptionList, string pGroupCode, string pName, string pTitle, string pDefaultValue, TValueType pValueType)
        {
            // Duplicate names are not checked here, but two options with the same Name make the
            // LBOMComponent constructor throw when it fills its dictionary. A null list throws
            // NullReferenceException at Add.
            LBOMSettingOption lBOMSettingOption = new LBOMSettingOption();
            lBOMSettingOption.GroupCode = pGroupCode;
            lBOMSettingOption.Name = pName;
            lBOMSettingOption.Title = pTitle;
            lBOMSettingOption.Value = pDefaultValue;
            lBOMSettingOption.DefaultValue = pDefaultValue;
            lBOMSettingOption.ValueType = pValueType;
            fSettingOptionList.Add(lBOMSettingOption);

            return lBOMSettingOption;
        }

        public static ILBOMSettingOption AddComboBoxToSettingOptionList(this List<ILBOMSettingOption> fSettingOptionList, string pGroupCode, string name, string title, string defaultValue, List<KeyValuePair<string, string>> ValueAndTitles, bool AddEmpty = false)
        {
            // A null list throws LBOMException from the else branch, outside the try, so it is not
            // wrapped. Other failures become SettingOptionAddGetException.
            if (fSettingOptionList != null)
            {
                try
                {
                    ILBOMSettingOption settingOption = AddSettingOption(fSettingOptionList, pGroupCode, name, title, defaultValue, TValueType.vtComboBox);
                    if (settingOption != null)
                    {
                        // The empty choice goes first, with Name and Value "NONE" and an empty
                        // title. Each pair's Key becomes both Name and Value, and its Value
                        // becomes the title.
                        if (AddEmpty)
                            settingOption.AddOptionValue("NONE", "", "NONE");
                        foreach (KeyValuePair<string, string> kvp in ValueAndTitles)
                        {
                            settingOption.AddOptionValue(kvp.Key, kvp.Value, kvp.Key);
                        }
                    }
                    return settingOption;
                }
                catch (Exception ex)
                {
                    throw new SettingOptionAddGetException("'" + name + "' değeri için AddComboBoxToSettingOptionList işleminde hata bulunmuştur", ex);
                }
            }
            else
                throw new LBOMException("SettingOptionList nesnesine erişilemiyor", "AddComboBoxToSettingOptionList", new NullReferenceException("SettingOptionList"));
        }

        public static ILBOMSettingOption AddCheckBoxToSettingOptionList(this List<ILBOMSettingOption> fSettingOptionList, string pGroupCode, string name, string title, bool defaultValue)
        {
            try
            {
                // Stores the flag as "True" or "False", the exact text the bool GetOptionValue
                // overload compares against.
                return AddSettingOption(fSettingOptionList, pGroupCode, name, title, defaultValue ? "True" : "False", TValueType.vtCheckBox);
            }
            catch (Exception ex)
            {
                throw new SettingOptionAddGetException(name, ex);
            }
        }

        public static ILBOMSettingOption AddRadioGrupToSettingOptionList(this List<ILBOMSettingOption> fSettingOptionList, string pGroupCode, string name, string title, List<KeyValuePair<string, string>> ValueAndTitles, string defaultSelected)
        {
            try
            {
                // defaultSelected becomes the option's Value, and each choice stores its pair's
                // Key as Value, so a default that matches a Key names that choice.
                ILBOMSettingOption settingOption = AddSettingOption(fSettingOptionList, pGroupCode, name, title, defaultSelected, TValueType.vtRadioButton);
                if (settingOption != null)
                {
                    foreach (KeyValuePair<string, string> kvp in ValueAndTitles)
                    {
                        settingOption.AddOptionValue(kvp.Key, kvp.Value, kvp.Key);
                    }
                }
                return settingOption;
            }
            catch (Exception ex)
            {
                throw new SettingOptionAddGetException(name, ex);
            }
        }

        public static ILBOMSettingOption AddTextEditToSettingOptionList(this List<ILBOMSettingOption> fSettingOptionList, string pGroupCode, string name, string title, string defaultValue, TValueType valueType)
        {
            try
            {
                return AddSettingOption(fSettingOptionList, pGroupCode, name, title, defaultValue, valueType);
            }
            catch (Exception ex)
            {
                throw new SettingOptionAddGetException(name, ex);
            }
        }

        public static ILBOMSettingOption AddLabelToSettingOptionList(this List<ILBOMSettingOption> fSettingOptionList, string pGroupCode, string name, string title)
        {
            try
            {
                // The title doubles as the value, so a label's Value is its caption.
                return AddSettingOption(fSettingOptionList, pGroupCode, name, title, title, TValueType.vtLabel);
            }
            catch (Exception ex)
            {
                throw new SettingOptionAddGetException(name, ex);
            }
        }

        public static string GetOptionValue(this List<ILBOMSettingOption> SettingOptionList, string OptionName, string Default)
        {
            // Takes the first option whose Name matches exactly, case included. If that option's
            // Value is null, null is returned, not Default.
            ILBOMSettingOption settingOption = SettingOptionList.FirstOrDefault(x => x.Name == OptionName);
            if (settingOption != null)
            {
                return settingOption.Value;
            }
            else
                return Default;
        }

        public static bool GetOptionValue(this List<ILBOMSettingOption> SettingOptionList, string OptionName, bool Default)
        {
            var tmp = SettingOptionList.GetOptionValue(OptionName, Default ? "True" : "False");
            // Compares case-sensitively: a stored "true" reads as false, and a missing option
            // returns Default through its "True"/"False" text.
            return tmp == "True";
        }

        public static double GetOptionValue(this List<ILBOMSettingOption> SettingOptionList, string OptionName, double Default)
        {
            double result = Default;
            // Default goes through ToString and TryParse with the current culture; unparsable
            // stored text, as well as a missing option, falls back to Default.
            if (!double.TryParse(SettingOptionList.GetOptionValue(OptionName, Default.ToString()), out result))
                result = Default;
            return result;
        }

        public static int GetOptionValue(this List<ILBOMSettingOption> SettingOptionList, string OptionName, int Default)
        {
            int result = Default;
            // Stored text such as "2.5" or text out of int range fails TryParse and returns
            // Default.
            if (!int.TryParse(SettingOptionList.GetOptionValue(OptionName, Default.ToString()), out result))
                result = Default;
            return result;
        }

        public static DateTime GetOptionValue(this List<ILBOMSettingOption> SettingOptionList, string OptionName, DateTime Default)
        {
            DateTime result = Default;
            // Parses with the current culture's date formats, so stored text written under another
            // culture may fall back to Default.
            if (!DateTime.TryParse(SettingOptionList.GetOptionValue(OptionName, Default.ToString()), out result))
                result = Default;
            return result;
        }
    }
}
