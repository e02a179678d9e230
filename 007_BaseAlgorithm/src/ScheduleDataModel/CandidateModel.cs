using System;

namespace ScheduleDataModel
{
    // What covers a job's prerequisites (candidate jobs, documents, stock) and the records of its use.
    // Declared from the algorithm's own calls, with only the members it uses. Their IIDs and
    // DispIds are not known here, so unlike the COM imports beside them they carry no Guid,
    // ComImport or DispId attributes; the planning host implements them as plain interfaces.

    /// <summary>
    /// A job whose output can cover a prerequisite, with the quantity usable from it.
    /// </summary>
    public interface ICandidateJob
    {
        IJob Job
        {
            get;
        }

        double UsableQuantity
        {
            get;
        }
    }

    public interface ICandidateJobList
    {
        int CandidateJobCount
        {
            get;
        }

        ICandidateJob GetCandidateJob(int index);
    }

    /// <summary>
    /// A document (e.g. a purchase) that can cover a prerequisite; DocumentQuantity is what is left of it.
    /// </summary>
    public interface IDocument
    {
        int DocumentType
        {
            get;
        }

        string DocNumber
        {
            get;
        }

        int DocCont
        {
            get;
        }

        double DocumentQuantity
        {
            get;
            set;
        }

        IParentsPreRequirementList ParentsPreRequirementList
        {
            get;
        }

        DateTime DeliveryDate
        {
            get;
        }
    }

    public interface ICandidateDocument
    {
        IDocument Document
        {
            get;
        }
    }

    public interface ICandidateDocumentList
    {
        int CandidateDocumentCount
        {
            get;
        }

        ICandidateDocument GetCandidateDocument(int index);
    }

    public interface IUsedCandidateJob
    {
    }

    /// <summary>
    /// Candidate job output a job uses. Remove takes the values the usage was added with.
    /// </summary>
    public interface IUsedCandidateJobList
    {
        int UsedCadidateJobCount
        {
            get;
        }

        IUsedCandidateJob GetUsedCandidateJob(int index);

        void AddUsedCandidateJob(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);

        void RemoveUsedCandidateJob(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);
    }

    /// <summary>
    /// A use of this job's output by another job: on which machine, from when and how much.
    /// </summary>
    public interface IConsumingJob
    {
        string MachineCode
        {
            get;
        }

        DateTime StartDate
        {
            get;
        }

        double Quantitiy
        {
            get;
        }
    }

    /// <summary>
    /// The other side of IUsedCandidateJobList: the jobs that use this job's output.
    /// </summary>
    public interface IConsumingJobList
    {
        int ConsumingJobCount
        {
            get;
        }

        IConsumingJob GetConsumingJob(int index);

        void AddConsumingJob(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);

        void RemoveConsumingJob(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);
    }

    public interface IUsedCandidateOperation
    {
    }

    /// <summary>
    /// As IUsedCandidateJobList, for the preceding operation of the same job.
    /// </summary>
    public interface IUsedCandidateOperationList
    {
        int UsedCandidateOperationCount
        {
            get;
        }

        IUsedCandidateOperation GetUsedCandidateOperation(int index);

        void AddUsedCandidateOperation(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);

        void RemoveUsedCandidateOperation(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);
    }

    public interface IConsumingOperation
    {
    }

    /// <summary>
    /// As IConsumingJobList, for the next operation of the same job.
    /// </summary>
    public interface IConsumingOperationList
    {
        int ConsumingOperationCount
        {
            get;
        }

        IConsumingOperation GetConsumingOperation(int index);

        void AddConsumingOperation(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);

        void RemoveConsumingOperation(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode);
    }

    public interface IUsedCandidateDocument
    {
    }

    /// <summary>
    /// Documents a job uses.
    /// </summary>
    public interface IUsedCandidateDocumentList
    {
        int UsedCandidateDocumentCount
        {
            get;
        }

        IUsedCandidateDocument GetUsedCandidateDocument(int index);

        void AddUsedCandidateDocument(int DocumentType, string DocNumber, int DocCont, double Quantity, string MachineCode, string OperationCode);

        void RemoveUsedCandidateDocument(int DocumentType, string DocNumber, int DocCont, double Quantity, string MachineCode, string OperationCode);
    }

    /// <summary>
    /// Free stock a job uses.
    /// </summary>
    public interface IUsedInventoryOnhandList
    {
        void AddUsedInventoryOnhand(string ItemCode, string ConfigCode, double Quantity, string MachineCode, string OperationCode);

        void RemoveUsedInventoryOnhand(string ItemCode, string ConfigCode, double Quantity, string MachineCode, string OperationCode);
    }
}
