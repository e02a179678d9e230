/*
 * Declares managed views of COM interfaces for schedule-related objects: resource info, robot
 * product sets and their details, the schedule data root, schedule options and their values,
 * scheduled machine codes, setup-time parameters and sort-script objects. Each interface carries
 * [ComImport] and a GUID, so the runtime does not implement it. Instead it casts an existing COM
 * object to that IID and routes each call through a runtime callable wrapper. Collections follow a
 * count-plus-indexed-getter pattern, and IScheduleData links the pieces by returning or accepting
 * other interfaces as interface pointers. Strings cross as BSTRs, and because PreserveSig is not
 * set, a failing HRESULT surfaces as a managed exception.
 */
namespace ScheduleDataModel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM interop type; the GUID is its IID. Changing the GUID makes casts of the COM object to this
    /// interface fail. Member order sets the vtable slot each call uses, so members must not be
    /// reordered, inserted or removed.
    /// </summary>
    [Guid("DDA929FB-BC6B-4F92-8AF1-CBD8F12137E8")]
    [ComImport]
    public interface IProductionResourceInfo
    {
        /// <summary>
        /// The DispId repeats on the property and on both accessors because a COM property's get
        /// and put share one DISPID. With no InterfaceType attribute the interface is dual, so
        /// late-bound IDispatch callers find a member by this number while early-bound calls use
        /// the vtable slot. The returned BSTR is copied into a managed string and freed. The [In]
        /// value is converted to a temporary BSTR that lasts only for the call.
        /// </summary>
        [DispId(0xc9)]
        string Code { [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xca)]
        string Name { [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A plain double that passes through without conversion; nothing here limits its range, so
        /// any bound on the count is left to the COM object.
        /// </summary>
        [DispId(0xd1)]
        double AvailableProductionResourceCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] [param: In] set; }

        /// <summary>
        /// Read-only, with only a getter, so it takes one vtable slot rather than two. The returned
        /// pointer is wrapped in a runtime callable wrapper, and a null pointer reaches the caller
        /// as null.
        /// </summary>
        [DispId(0xd3)]
        IProdResourceProductSetList ProdResourceProductSetList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// In a COM interface signature, bool marshals by default as VARIANT_BOOL, where true is -1
        /// and false is 0; the marshaler converts in both directions.
        /// </summary>
        [DispId(0xd5)]
        bool HasLifetime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)] [param: In] set; }

        /// <summary>
        /// DateTime marshals by default as an OLE Automation DATE, a double that counts days, so
        /// values round-trip through that format and are limited to its precision.
        /// </summary>
        [DispId(0xd6)]
        DateTime ExpirationDate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)] [param: In] set; }

        [DispId(0xd7)]
        double TotalLifeTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd7)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd7)] [param: In] set; }

        [DispId(0xda)]
        bool Maintainable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xda)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xda)] [param: In] set; }

        [DispId(0xdd)]
        int MaxMaintenanceCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdd)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdd)] [param: In] set; }

        /// <summary>
        /// An enum crosses as its underlying integer, so its member values must match the numbering
        /// the COM side uses.
        /// </summary>
        [DispId(0xdf)]
        TProdResourceType ProdResourceType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdf)] get; }

        /// <summary>
        /// Appended from the algorithm's use; its DispId is not known here.
        /// </summary>
        DateTime UseExpirationDate { get; }
    }

    /// <summary>
    /// Every member has only a getter, so the managed side cannot change a set through this
    /// interface.
    /// </summary>
    [Guid("A9D1FFAC-F35B-4E5B-8253-5C511F4B91CE")]
    [ComImport]
    public interface IRobotProductSet
    {
        /// <summary>
        /// DispIds are scoped to each interface, so 0xc9 here does not clash with 0xc9 on
        /// IProductionResourceInfo or the other interfaces.
        /// </summary>
        [DispId(0xc9)]
        int SetNo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)] get; }

        [DispId(0xca)]
        TGroupingOptionOnRobotProductSet GroupingOption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] get; }

        /// <summary>
        /// Gives access to the set's details: read them by pairing RobotProductSetCount with
        /// GetRobotProductSetDetail on the returned list.
        /// </summary>
        [DispId(0xcb)]
        IRobotProductSetDetailList RobotProductSetDetailList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0xcc)]
        bool ScheduleMatchedProductsSimultaneously { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)] get; }
    }

    /// <summary>
    /// Each detail pairs a product value and a config code with a quantity and its unit enum.
    /// Reading all four costs four separate calls across the COM boundary.
    /// </summary>
    [Guid("033D718C-4517-46B0-A648-642775E59C04")]
    [ComImport]
    public interface IRobotProductSetDetail
    {
        [DispId(0xc9)]
        string ProductValue { [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0xca)]
        double ProductionQuantity { [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        [DispId(0xcb)]
        TQuantityUnit ProductionQuantityUnit { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] get; }

        [DispId(0xcc)]
        string ConfigCode { [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Count-plus-indexer list: callers loop up to RobotProductSetCount and fetch each element by
    /// index. The COM object decides whether indexes start at 0 or 1 and what an out-of-range index
    /// does; a failing HRESULT becomes an exception.
    /// </summary>
    [Guid("ACC0971C-6D2D-486A-BDB2-28A8DB74CF1F"), ComImport]
    public interface IRobotProductSetDetailList
    {
        /// <summary>
        /// A method, unlike a property getter, carries [return: MarshalAs] on itself. The int index
        /// passes by value, and the returned interface pointer gets a runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotProductSetDetail GetRobotProductSetDetail([In] int index);

        [DispId(0xca)]
        int RobotProductSetCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] get; }
    }

    /// <summary>
    /// Same count-plus-indexer shape as IRobotProductSetDetailList, with a count property of the
    /// same name; the two differ in element type and IID.
    /// </summary>
    [ComImport, Guid("5ABCFF99-474F-4D72-8AC3-C467C58E8BE2")]
    public interface IRobotProductSetList
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotProductSet GetRobotProductSet([In] int index);

        [DispId(0xca)]
        int RobotProductSetCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] get; }
    }

    /// <summary>
    /// Root object: it hands out the job list, the edited operations, the special parameters and
    /// the sort-script list, and it offers the setup-time and sort calls. JobList and
    /// SpecialParameterList also have setters that pass an interface pointer in to the COM object.
    /// </summary>
    [ComImport, Guid("5F743471-7AB7-4362-B136-2DE9E28A6424")]
    public interface IScheduleData
    {
        [DispId(0xc9)]
        IJobList JobList { [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0xca)]
        DateTime StartDate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)] [param: In] set; }

        /// <summary>
        /// Both dates marshal as DATE, and nothing here requires EndDate to be later than
        /// StartDate.
        /// </summary>
        [DispId(0xcc)]
        DateTime EndDate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)] [param: In] set; }

        /// <summary>
        /// The ISetupTimeParams argument is an [In] interface pointer, and the COM side reads
        /// whatever is set on it. Any AddProdResource calls and property values meant to affect the
        /// result must therefore be made before this call. The result is a raw double whose unit is
        /// defined by the COM side.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double CalculateSetUpTime([MarshalAs(UnmanagedType.Interface), In] ISetupTimeParams SetupTimeParams);
        /// <summary>
        /// Takes the same parameter object as CalculateSetUpTime. The two differ only in DispId
        /// (0xcd versus 0xce) and in vtable slot, so swapping their declaration order would make
        /// early-bound calls invoke the other method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        double CalculateSetUpTimeForNextOperation([In, MarshalAs(UnmanagedType.Interface)] ISetupTimeParams SetupTimeParams);

        [DispId(0xcf)]
        IEditedOperationList EditedJobOperationList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0xd0)]
        bool IsEdited { [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0xd1)]
        ISpecialParameterList SpecialParameterList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// DispId 220 is decimal for 0xdc, which sits between 0xd1 and 0xdd in the same numbering
        /// as its neighbors.
        /// </summary>
        [DispId(220)]
        TProdOrderSourceType ProdOrderSourceType { [DispId(220), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The rule type enum passes by value as its integer, and the answer comes back as a
        /// VARIANT_BOOL converted to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdd)]
        bool AnyRule([In] TRuleType pRuleType);
        /// <summary>
        /// Returns void with PreserveSig off, so success shows only as the absence of an exception.
        /// </summary>
        [DispId(0xde), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RunAlgorithmSortScript([In, MarshalAs(UnmanagedType.Interface)] ISortScriptObjectList pSortScriptObjectList);
        [DispId(0xdf)]
        ISortScriptObjectList SortScriptObjectList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xdf)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0xe0)]
        string SortScript { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Eleven positional arguments: four BSTR strings, then three ints and four doubles
        /// interleaved. Declaration order fixes the native argument order, so reordering parameters
        /// would send values into the wrong native slots, with int and double positions mismatched.
        /// </summary>
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddSortScriptObject([In, MarshalAs(UnmanagedType.BStr)] string pProductionOrderNumber, [In, MarshalAs(UnmanagedType.BStr)] string pOperationCode, [In, MarshalAs(UnmanagedType.BStr)] string pOperationNo, [In, MarshalAs(UnmanagedType.BStr)] string pMachineCode, [In] int pOrginalListIndex, [In] double pSetupTime, [In] double pRemainingTime, [In] double pTardiness, [In] int pJobPriority, [In] double pRunTime, [In] int pRemainingUnScheduledOperationCount);
    }

    /// <summary>
    /// ValueType is read-write while the value list is get-only, so the list object itself cannot
    /// be replaced through this interface.
    /// </summary>
    [Guid("10339CAB-C171-484F-AAE2-E0A208833D9E"), ComImport]
    public interface IScheduleOption
    {
        [DispId(0xcb)]
        TValueType ValueType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] get; [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0xcc)]
        IScheduleOptionValueList ScheduleOptionValueList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("3608FAC9-A0A1-41B1-84FF-2B0D581DF449"), ComImport]
    public interface IScheduleOptionList
    {
        /// <summary>
        /// Takes a name, a title string spelled Tittle, a default value string and a value type,
        /// and returns an IScheduleOption wrapper. All three strings cross as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduleOption AddScheduleOption([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Tittle, [In, MarshalAs(UnmanagedType.BStr)] string DefaultValue, [In] TValueType ValueType);
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduleOption GetScheduleOption([In] int index);
        [DispId(0xcb)]
        int ScheduleOptionCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] get; }

        /// <summary>
        /// Looks an option up by name, an alternative to scanning by index up to
        /// ScheduleOptionCount. The COM side decides what an unknown name returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcc)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduleOption GetScheduleOptionByName([MarshalAs(UnmanagedType.BStr), In] string Name);
        /// <summary>
        /// Three ints pass by value, and the VARIANT_BOOL result is converted to bool.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool NetVersiyonNoBuyukIkili([In] int verXMajor, [In] int verXMinor, [In] int verXRelease);
    }

    /// <summary>
    /// Name and Value are both read-write BSTR strings. Value is a string whatever the owning
    /// option's ValueType is, so any conversion is left to the caller.
    /// </summary>
    [ComImport, Guid("262BDCFC-55E7-46CC-84D7-FA376AFFFDE5")]
    public interface IScheduleOptionValue
    {
        [DispId(0xc9)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0xcb)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, Guid("94972DCE-8E00-4E0E-8083-71AB48E50630")]
    public interface IScheduleOptionValueList
    {
        /// <summary>
        /// Takes a name, a title and a value, all as BSTRs, and returns the IScheduleOptionValue
        /// wrapper for them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduleOptionValue AddScheduleOptionValue([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Tittle, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IScheduleOptionValue GetScheduleOptionValue([In] int index);
        [DispId(0xcb)]
        int ScheduleOptionValueCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)] get; }
    }

    /// <summary>
    /// Unlike the other lists, the count holds DispId 0xc9 and the getter 0xca, and the getter
    /// returns a BSTR string rather than an interface.
    /// </summary>
    [Guid("DDB4EEC1-B036-44BA-BD8E-A9349D198546"), ComImport]
    public interface IScheduledMachineCodeList
    {
        [DispId(0xc9)]
        int ScheduledMachineCodeCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)] get; }

        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetScheduledMachineCode([In] int index);
    }

    /// <summary>
    /// Serves as the argument to IScheduleData.CalculateSetUpTime and
    /// CalculateSetUpTimeForNextOperation. The interface offers no way to list or remove resources
    /// already added through AddProdResource.
    /// </summary>
    [Guid("B303FAEF-51A2-4C31-A4CB-040F854F08D5"), ComImport]
    public interface ISetupTimeParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        void AddProdResource([In, MarshalAs(UnmanagedType.BStr)] string ProdResourceCode);

        /// <summary>
        /// Both enum properties are read-write and cross as their underlying integers.
        /// </summary>
        [DispId(0xcf)]
        TSetupTimeType SetupTimeType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)] [param: In] set; }

        [DispId(0xd1)]
        TSetuptimeCalculationPolicy CalculationPolicy { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)] [param: In] set; }

        /// <summary>
        /// DispId 210 is decimal for 0xd2, following CalculationPolicy at 0xd1.
        /// </summary>
        [DispId(210)]
        string ProdOrderNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [Guid("8265386D-986C-4899-A82C-9098B909CD1D"), ComImport]
    public interface ISortScriptObject
    {
        /// <summary>
        /// The only member, so on this dual interface its getter takes vtable slot 7, right after
        /// IUnknown's three methods and IDispatch's four.
        /// </summary>
        [DispId(0xcc)]
        int OrginalListIndex { [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
