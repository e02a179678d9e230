/*
 * Exception that also records the name of the function it came from. It builds readable messages
 * by walking the inner-exception chain, either outermost first or innermost first.
 */
using System;

namespace ElveTor.Utils
{
    public class LBOMException : Exception
    {
        private string fFunctionName;
        public string functionName
        {
            get { return fFunctionName; }
            set { fFunctionName = value; }
        }

        public LBOMException(string message, string functionName) : base(message)
        {
            fFunctionName = functionName;
        }

        public LBOMException(string message, string functionName, Exception inner) : base(message, inner)
        {
            fFunctionName = functionName;
        }

        #region Public Methods
        /// <summary>
        /// Combines two walks of the chain: every message in order, and a path that shows function
        /// names for the leading LBOMException links.
        /// </summary>
        public string GenerateExceptionMessageIncludeAllInnerExceptions()
        {
            string lInnerException = GetDetailMessage(this);
            string lInnerExceptionForDeveloper = GetDetailMessageForDeveloper(this);

            return "Logo BOM Extractor hatası" + Environment.NewLine +
                    "Hata Detayları : " + lInnerException + Environment.NewLine +
                    "Hata Yolu : " + lInnerExceptionForDeveloper + Environment.NewLine +
                    "StackTrace : " + this.StackTrace;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Recurses while the links are LBOMException, adding their function names; at the first
        /// other exception it adds that message and hands the rest to GetDetailMessage. Example: an
        /// LBOMException for "Load" wrapping IOException "disk" wrapping "x" gives the lines
        /// "--&gt; Load", "--&gt; disk", "--&gt; x".
        /// </summary>
        private string GetDetailMessageForDeveloper(Exception e)
        {
            if (e != null)
            {
                if (e is LBOMException)
                    return Environment.NewLine + "\t --> " + ((LBOMException)e).functionName + GetDetailMessageForDeveloper(e.InnerException);
                else
                    return Environment.NewLine + "\t --> " + e.Message + GetDetailMessage(e.InnerException);
            }
            else
                return "";
        }

        private string GetDetailMessage(Exception e)
        {
            if (e != null)
            {
                return Environment.NewLine + "\t --> " + e.Message + GetDetailMessage(e.InnerException);
            }
            else
                return "";
        }

        /// <summary>
        /// Innermost message comes first: outer A wrapping inner B gives "B", a line break, then "
        /// --&gt; A". e must not be null.
        /// </summary>
        public string GetDetailMessageInnerFirst(Exception e)
        {
            if (e.InnerException != null)
            {
                return GetDetailMessageInnerFirst(e.InnerException) + " --> " + e.Message + Environment.NewLine;
            }
            else
                return e.Message + Environment.NewLine;
        }
        #endregion
    }
}
