// Stand-in for the planning module SDK's (Dorlevel.Schedule) exception types the algorithm throws and collects.
using System;

namespace Dorlevel.Schedule
{
    /// <summary>
    /// An error of the algorithm, naming the method it came from.
    /// </summary>
    public class BaseAlgorithmException : Exception
    {
        public string MethodName { get; }

        public BaseAlgorithmException(string message, string methodName, Exception innerException = null)
            : base(message, innerException)
        {
            MethodName = methodName;
        }

        public override string ToString()
        {
            return MethodName + ": " + Message + (InnerException != null ? " -> " + InnerException.Message : "");
        }
    }

    /// <summary>
    /// A warning about one production order (and operation) that the algorithm leaves out and goes on.
    /// </summary>
    public class BaseAlgorithmWarnings : BaseAlgorithmException
    {
        public string ProdOrdeNumber { get; }
        public string OperationCode { get; }
        public string WorkCenterCode { get; set; }

        public BaseAlgorithmWarnings(string message, string methodName, Exception innerException)
            : base(message, methodName, innerException)
        {
        }

        public BaseAlgorithmWarnings(string productionOrderNumber, string message, string methodName, Exception innerException)
            : base(message, methodName, innerException)
        {
            ProdOrdeNumber = productionOrderNumber;
        }

        public BaseAlgorithmWarnings(string productionOrderNumber, string operationCode, string message, string methodName, Exception innerException)
            : this(productionOrderNumber, message, methodName, innerException)
        {
            OperationCode = operationCode;
        }
    }

    /// <summary>
    /// Adding or reading a schedule option failed.
    /// </summary>
    public class ScheduleOptionAddGetException : Exception
    {
        public ScheduleOptionAddGetException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
