/*
 * Warning variant of LBOMException that can also carry a production order number and an operation
 * code.
 */
using System;

namespace ElveTor.Utils
{
    public class LBOMWarning : LBOMException
    {
        private string fProdOrderNumber;
        private string fOperationCode;

        public LBOMWarning(string message, string functionName, Exception inner) : base(message, functionName, inner)
        { }

        public string ProdOrdeNumber
        {
            get { return fProdOrderNumber; }
            set { fProdOrderNumber = value; }
        }

        public LBOMWarning(string prodOrderNumber, string message, string functionName, Exception inner) : base(message, functionName, inner)
        {
            fProdOrderNumber = prodOrderNumber;
        }

        public string OperationCode
        {
            get { return fOperationCode; }
            set { fOperationCode = value; }
        }

        public LBOMWarning(string prodOrderNumber, string operationCode, string message, string functionName, Exception inner) : base(message, functionName, inner)
        {
            fProdOrderNumber = prodOrderNumber;
            fOperationCode = operationCode;
        }

        /// <summary>
        /// Takes the innermost-first text and cuts it at the first "--&gt;", leaving the innermost
        /// message; with no inner exception the whole message is returned. For A wrapping B, the
        /// result is "B" followed by its line break and one space.
        /// </summary>
        internal string GenerateShortExceptionMessageIncludeAllInnerExceptions()
        {
            var exceptionMessage = GetDetailMessageInnerFirst(this);
            int lIndex = exceptionMessage.IndexOf("-->");
            return lIndex >= 0 ? exceptionMessage.Substring(0, lIndex) : exceptionMessage;
        }
    }
}
