/*
 * Declares COM interfaces, each bound by its Guid to an IID the COM server defines, through which
 * managed scheduling code reads and updates prerequirements, operations and production resources.
 * Every collection follows one pattern: a count property plus an indexed getter that returns the
 * element interface. Elements link onward through further list properties; for example, a
 * prerequirement exposes its own prerequirement list. No type here holds managed state, so every
 * member call goes to the COM object, with strings passed as BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace ScheduleDataModel 
{
    /// <summary>
    /// Casting a COM object to this interface queries it for the Guid below, so the value must
    /// match the server's IID exactly. With no InterfaceType attribute, a ComImport interface
    /// defaults to dual, so early-bound calls use vtable slots in declaration order, one per
    /// property accessor, while late-bound calls go by DispId; reordering members breaks the first
    /// even when DispIds are unchanged.
    /// </summary>
    [ComImport]
    [Guid("F702618C-A267-48CE-BFB8-9D315C19BD88")]
    public interface IPreRequirement
    {
        [DispId(201)]
        ICandidateJobList CandidateJobList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-write, unlike the other members here; the setter hands an interface pointer into
        /// the COM object.
        /// </summary>
        [DispId(202)]
        IProduct Product
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }

        [DispId(204)]
        double UnitPreRequirementQuantity
        {
            get;
        }

        [DispId(205)]
        double UsableMaxInventoryOnhandQuantity
        {
            get;
        }

        [DispId(206)]
        ICandidateDocumentList CandidateDocList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the same list type that holds prerequirements, so a caller can descend level by
        /// level through GetPreRequirement and this property.
        /// </summary>
        [DispId(207)]
        IPreRequirementList PreRequirementList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("C6CAE7B7-7207-4480-9691-3036CA85289B")]
    public interface IPreRequirementList
    {
        [DispId(201)]
        int PreRequirementCount
        {
            get;
        }

        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPreRequirement GetPreRequirement([In] int index);

        /// <summary>
        /// Besides its elements, the list exposes a single read-only job interface.
        /// </summary>
        [DispId(203)]
        IJob Job
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The DispIds below are not in declaration order, so the DispId and the position of a member
    /// are separate contracts with the server.
    /// </summary>
    [ComImport]
    [Guid("8ECE950E-329F-4F5B-B926-8C6B282C4F2C")]
    public interface IOperation
    {
        [DispId(201)]
        string Code
        { 
            [return: MarshalAs(UnmanagedType.BStr)]
            get; 
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set; 
        }

        [DispId(206)]
        double OperationQuantity 
        { 
            get; 
            [param: In]
            set; 
        }

        [DispId(210)]
        int JobIndex
        { 
            get; 
            [param: In] 
            set; 
        }

        [DispId(212)]
        IJobScheduleInfoList ScheduleInfoList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(213)]
        IMachineList MachineList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only; DateTime in a COM interface is marshaled by default as an OLE Automation
        /// DATE.
        /// </summary>
        [DispId(215)]
        DateTime CompletionTime
        {
            get;
        }

        [DispId(217)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IJob GetJob();

        /// <summary>
        /// Identifies the machine by a BSTR code plus a time; the DispId 229 variant takes the same
        /// two arguments and adds a production resource code.
        /// </summary>
        [DispId(218)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISetupTimeParams NewSetupTimeParams([In] [MarshalAs(UnmanagedType.BStr)] string MachineCode, [In] DateTime Time);

        [DispId(219)]
        double SetupTimeAsSecond
        {
            get;
            [param: In]
            set;
        }

        [DispId(220)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOperation GetPrevOperation();

        /// <summary>
        /// Declared after GetPrevOperation despite its lower DispId: late-bound callers reach it
        /// through 211, while early-bound callers reach it through this position, so both must stay
        /// as they are.
        /// </summary>
        [DispId(211)]
        bool  IsScheduled
        { 
            get; 
            [param: In]
            set; 
        }

        [DispId(225)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOperation GetNextOperation();

        /// <summary>
        /// A method rather than a property, so late-bound callers must invoke it as a method.
        /// </summary>
        [DispId(226)]
        bool IsLastOperation();

        [DispId(228)]
        IProdResourceSetList ProdResourceSetList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(229)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISetupTimeParams NewSetupTimeParamsWithProdResource([In] [MarshalAs(UnmanagedType.BStr)] string MachineCode, [In] DateTime Time, [In] [MarshalAs(UnmanagedType.BStr)] string ProdResourceCode);

        [DispId(230)]
        int RemainingUnScheduledOperationCount
        {
            get;
        }

        [DispId(231)]
        DateTime DueDate
        {
            get;
            [param: In]
            set;
        }

        [DispId(232)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduledMachineCodeList GetScheduledMachineCodeList();

        [DispId(233)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IJobScheduleInfoList GetMachineBasedScheduleInfoList([In] [MarshalAs(UnmanagedType.BStr)] string MachineCode);

        [DispId(234)]
        IUsedCandidateOperationList UsedCandidateOperationList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(235)]
        IConsumingOperationList ConsumingOperationList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Both machine parameters are ints here, whereas other members take a machine code as a
        /// BSTR string; callers must convert to match.
        /// </summary>
        [DispId(236)]
        bool CanProducedTogether(
            [In] int pOperationMachineCode,
            [In] [MarshalAs(UnmanagedType.BStr)] string pAskedOperationCode,
            [In] int pAskedMachineCode,
            [In] [MarshalAs(UnmanagedType.BStr)] string pAskedItemCode,
            [In] [MarshalAs(UnmanagedType.BStr)] string pAskedConfigCode
            );

        [DispId(237)]
        double UakUsableQuantityAsCandidate
        {
            get;
        }

        [DispId(238)]
        void AddFixedJobDelayedInfo([In] DateTime pFixedDate, [In] DateTime pPlannedDate, [In] TFixedJobDelayReasonType pReasonType, [In] [MarshalAs(UnmanagedType.BStr)] string pReasonDescription);

        /// <summary>
        /// Takes no arguments, so unlike AddFixedJobDelayedInfo it cannot target one entry; what it
        /// removes is decided entirely by the COM object.
        /// </summary>
        [DispId(239)]
        void RemoveFixedJobDelayedInfo();

        [DispId(240)]
        string OperationNo
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// RequiredProdResourceCount is settable and stored apart from ProdResourceList; nothing here
    /// ties it to that list's ProdResourceCount.
    /// </summary>
    [ComImport]
    [Guid("096D1B77-5A29-4AE4-9A2D-062C7824C419")]
    public interface IProdResourcePair
    {
        [DispId(201)]
        int RequiredProdResourceCount
        {
            get;
            [param: In]
            set;
        }

        [DispId(202)]
        IProdResourceList ProdResourceList
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(203)]
        double LifetimeConsumption
        {
            get;
            [param: In]
            set;
        }

        [DispId(204)]
        bool JustForSetupTime
        {
            get;
            [param: In]
            set;
        }
    }

    [ComImport]
    [Guid("CA143C2E-9199-4E9F-A99C-5E29520318E3")]
    public interface IProdResource
    {
        [DispId(201)]
        IProductionResourceInfo ProductionResourceInfo
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a double quantity for the interval, scoped by a production order number passed
        /// as BSTR.
        /// </summary>
        [DispId(202)]
        double HowManyAvailableBetween([In] DateTime StartDate, [In] DateTime EndDate, [In] [MarshalAs(UnmanagedType.BStr)] string ProdOrderNumber );

        [DispId(208)]
        double RemainingLifetime();

        [DispId(209)]
        DateTime AddMaintenancePlan([In] DateTime StartDate);

        [DispId(210)]
        int MaintenancePlanCount
        {
            get;
        }

        [DispId(213)]
        string Code
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(214)]
        bool ReservationForProdOrder
        {
            get;
        }

        /// <summary>
        /// Paired with CancelReservationForProdOrder, which takes only the order number, so a
        /// cancellation is keyed by the order alone.
        /// </summary>
        [DispId(215)]
        void ReserveForProdOrder([In] [MarshalAs(UnmanagedType.BStr)] string pProdOrderNumber, [In] DateTime pStartDate, [In] double pQuantity);

        [DispId(216)]
        void CancelReservationForProdOrder([In] [MarshalAs(UnmanagedType.BStr)] string pProdOrderNumber);

        [DispId(217)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAvailableTimeList AvailableTimesForQuantityWithProdOrderNumber([In] double Quantity, [In] [MarshalAs(UnmanagedType.BStr)] string ProdOrderNumber);

        /// <summary>
        /// The matching cancel below takes the same three BSTR keys but no times or quantity, so a
        /// reservation is identified by order number, operation number and operation code.
        /// </summary>
        [DispId(218)]
        void ReserveForOperation([In] [MarshalAs(UnmanagedType.BStr)] string pProdOrderNumber, [In] [MarshalAs(UnmanagedType.BStr)] string pOperationNo, [In] [MarshalAs(UnmanagedType.BStr)] string pOperationCode, [In] DateTime pStartTime, [In] DateTime pEndTime, [In] double pQuantity);

        [DispId(219)]
        void CancelReservationForOperation([In] [MarshalAs(UnmanagedType.BStr)] string pProdOrderNumber, [In] [MarshalAs(UnmanagedType.BStr)] string pOperationNo, [In] [MarshalAs(UnmanagedType.BStr)] string pOperationCode);
    }

    [ComImport]
    [Guid("768608B0-8916-4114-B962-A3D699F66C4E")]
    public interface IProdResourcePairList
    {
        [DispId(201)]
        int ProdResourcePairCount
        {
            get;
        }

        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProdResourcePair GetProdResourcePair([In] int index);
    }

    [ComImport]
    [Guid("4DF9D247-D191-42BF-8C45-D38AF3533B07")]
    public interface IProdResourceList
    {
        [DispId(201)]
        int ProdResourceCount
        {
            get;
        }

        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProdResource GetProdResource([In] int index);
    }

    [ComImport]
    [Guid("48CE6943-9521-45C9-8610-EF64DF48578C")]
    public interface IOperationList
    {
        [DispId(201)]
        int OperationCount
        {
            get;
        }

        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOperation GetOperation([In] int index);
    }

    /// <summary>
    /// Its elements share the IPreRequirement type with IPreRequirementList, but the separate IID
    /// means a cast between the two list interfaces queries for a different interface.
    /// </summary>
    [ComImport]
    [Guid("CB5933A6-8F47-4B5F-87F5-3AEA16D9A35B")]
    public interface IParentsPreRequirementList
    {
        [DispId(201)]
        int ParentsPreRequirementCount
        {
            get;
        }

        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPreRequirement GetParentsPreRequirement([In] int index);
    }
}
