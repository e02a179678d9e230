/*
 * Declares managed definitions of interfaces that a native COM server implements, so .NET code can
 * call that server through the runtime's interop layer. None of the members has a C# body; each
 * call is marshaled across the boundary. All six interfaces extend IData and redeclare the same
 * block of record, transaction and logging members with fixed DispIds. Each interface adds its own
 * members after that block. Because every interface is dual, both the order of declarations (which
 * sets the vtable slots) and the DispIds (which late binding uses) must match the server's type
 * library exactly.
 */
namespace NetOpenX50 
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual interface: early-bound calls go through vtable slots and late-bound calls go through
    /// IDispatch by DispId. The GUID is the IID that QueryInterface receives when a runtime
    /// callable wrapper is cast to this type. If it does not match the server's IID, the cast
    /// throws InvalidCastException. Without an InterfaceType attribute, a ComImport interface
    /// defaults to dual, so vtable slots 0 to 6 belong to IUnknown and IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("8DDA8D1F-88C8-4DA1-AC57-6A47DC3C2FDA")]
    public interface IBakimTalebi : IData {
        /// <summary>
        /// The restricted and hidden flags keep this member out of type-library browsers and
        /// scripting clients, but it still takes a vtable slot. Declared first, it lands at slot 7,
        /// after IUnknown's three slots (0 to 2) and IDispatch's four (3 to 6). Unlike the members
        /// below it, it carries no new modifier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        void HataVer([System.Runtime.InteropServices.In] int Kod,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        /// <summary>
        /// A ComImport interface does not inherit its base interface's vtable slots in .NET, so
        /// members of IData are declared again here. The new modifier only silences the hiding
        /// warning. Counting from HataVer at slot 7, this member sits at slot 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        new void kayitYeni();
        /// <summary>
        /// Slot 9 and DispId 302. Swapping this with a neighbour would make early-bound calls
        /// invoke the wrong native method, even though late-bound calls by DispId would still work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        new void kayitDuzelt();
        /// <summary>
        /// DispId 303 belongs to the shared block and is a separate member from Sil further down,
        /// which uses DispId 404.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        new void kayitSil();
        /// <summary>
        /// The optional Kisit parameter is declared with a default, so C# callers may leave it out
        /// and the declared empty string is sent. The string goes across as a BSTR. In COM
        /// interface methods a bool return marshals as VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        new bool kayitOku([System.Runtime.InteropServices.In] TOkumaTipi OkumaTipi,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] string Kisit);
        /// <summary>
        /// The enum argument is passed by value as its underlying integral type. Its members must
        /// keep the numeric values the server expects, because only the number crosses the
        /// boundary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        new void DorlevelTransaction([System.Runtime.InteropServices.In] TTransactionTipi TransactionTipi);
        /// <summary>
        /// The managed string is copied into a newly allocated BSTR for the duration of the call
        /// and freed afterwards. A null reference arrives at the server as a null BSTR, not as an
        /// empty one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        new void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        /// <summary>
        /// The return value is a 32-bit integer produced by the server. The enum argument selects
        /// which value is returned, and the managed side does no checking of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        new int getirAktifNDS([System.Runtime.InteropServices.In] TNDSTip NDSTip);
        /// <summary>
        /// DispIds 308 and 309 are skipped in every interface here. The block must keep 310 and 311
        /// and stay at slots 15 and 16, because the first member specific to this interface begins
        /// at slot 17.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        new void BeginIPSBlockData();
        /// <summary>
        /// Last member of the shared block at slot 16. Anything added to IData must also be
        /// inserted here, in the same position, in all six interfaces; otherwise every later slot
        /// shifts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        new void EndIPSBlockData();
        /// <summary>
        /// First member specific to this interface, at slot 17. The returned BSTR is converted to a
        /// managed string and then freed by the marshaler, so the caller never handles the native
        /// buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(401)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string YeniFisNo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SeriNo);
        /// <summary>
        /// The document number is passed by reference as a pointer to a BSTR, and the bool result
        /// comes back as VARIANT_BOOL. Slot 18.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(402)]
        bool BelgeYukle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Fisno);
        /// <summary>
        /// No arguments and no return value. Failures reported by the server through an HRESULT are
        /// thrown by the wrapper as COMException or a mapped exception, not returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(403)]
        void Kaydet();
        /// <summary>
        /// DispId 404 and slot 20. This is a different member from kayitSil (303), so neither can
        /// be substituted for the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(404)]
        void Sil();
        /// <summary>
        /// DispIds jump from 404 to 417 here. Only the values matter to late binding, so they must
        /// be copied exactly and not renumbered into a sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(417)]
        bool Onayla();
        /// <summary>
        /// The last slot of this interface, slot 22. Adding a member after it does not move earlier
        /// slots, but it must still match a method the server actually exposes at that position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(418)]
        bool Reddet();
    }
    
    /// <summary>
    /// Same shared layout as the other interfaces, followed by three members that deal in
    /// BankaLogTra objects. Its own IID means a wrapper must be cast to this exact interface before
    /// these members can be reached.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("4AB5C748-3149-4DF0-9E43-1025CB45F433")]
    public interface IBankaHavaleEftVirman : IData {
        /// <summary>
        /// The order of attributes on a declaration has no effect; only the order of declarations
        /// sets vtable slots. Here DispId appears before TypeLibFunc, yet this is still slot 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void HataVer([System.Runtime.InteropServices.In] int Kod,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        /// <summary>
        /// Redeclared for the same reason as in the other interfaces: ComImport does not carry
        /// IData's slots into a derived interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        new void kayitYeni();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        new void kayitDuzelt();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        new void kayitSil();
        /// <summary>
        /// Same signature as the other copies. Callers that rely on the omitted Kisit default need
        /// C# optional-argument support.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        new bool kayitOku([System.Runtime.InteropServices.In] TOkumaTipi OkumaTipi,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] string Kisit);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        new void DorlevelTransaction([System.Runtime.InteropServices.In] TTransactionTipi TransactionTipi);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        new void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        /// <summary>
        /// Slot 14, with the same integer return and enum argument as in every other interface
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        new int getirAktifNDS([System.Runtime.InteropServices.In] TNDSTip NDSTip);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        new void BeginIPSBlockData();
        /// <summary>
        /// End of the shared block. The interface's own members start at slot 17, which keeps this
        /// layout aligned with IBakimTalebi and IBankaHesTraAna.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        new void EndIPSBlockData();
        /// <summary>
        /// The result is returned as an interface pointer and wrapped in a runtime callable wrapper
        /// typed as BankaLogTra. The int index is passed unchanged, with no range check on the
        /// managed side. A null pointer from the server surfaces as a null reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(402)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BankaLogTra Evrak([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// Returns a new wrapped BankaLogTra with DispId 404. DispId 403 is not declared in this
        /// interface, and slots stay contiguous: this member is slot 18, right after Evrak at slot
        /// 17.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(404)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BankaLogTra EvrakYeni();
        /// <summary>
        /// Slot 19 with a VARIANT_BOOL result. This member takes no argument, so the server decides
        /// what it saves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(405)]
        bool EvrakKaydet();
    }
    
    /// <summary>
    /// Declares only the shared IData block with no members of its own. The block must still be
    /// repeated in full, because without it the interface would have no vtable slots beyond
    /// IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E75660C8-D8D5-4A29-9976-19AF1BC6B624")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IBankaHesSabit : IData {
        /// <summary>
        /// Restricted and hidden like the other copies. Its attribute order differs from the
        /// interface above, which does not change anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        void HataVer([System.Runtime.InteropServices.In] int Kod,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        new void kayitYeni();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        new void kayitDuzelt();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        new void kayitSil();
        /// <summary>
        /// The same record-reading call as the other interfaces, reached through this interface's
        /// IID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        new bool kayitOku([System.Runtime.InteropServices.In] TOkumaTipi OkumaTipi,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] string Kisit);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        new void DorlevelTransaction([System.Runtime.InteropServices.In] TTransactionTipi TransactionTipi);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        new void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        new int getirAktifNDS([System.Runtime.InteropServices.In] TNDSTip NDSTip);
        /// <summary>
        /// Slot 15. The slots and DispIds here are identical to those in IBankaSabit and
        /// IBankaSubeSabit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        new void BeginIPSBlockData();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        new void EndIPSBlockData();
    }
    
    /// <summary>
    /// The shared block is followed by three members that return or save BankaHesTra objects. The
    /// members specific to this interface use DispIds 402 to 404, in vtable slots 17 to 19.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("7633D24A-F976-4383-99A6-EB1D3A48BD27")]
    public interface IBankaHesTraAna : IData {
        /// <summary>
        /// Slot 7 again. Every interface here starts its custom slots with HataVer, so an
        /// IData-typed reference and this interface agree on where the shared members sit only if
        /// IData declares them in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        void HataVer([System.Runtime.InteropServices.In] int Kod,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        new void kayitYeni();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        new void kayitDuzelt();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        new void kayitSil();
        /// <summary>
        /// Same signature as the other copies: an enum reading type plus an optional BSTR
        /// constraint, with a VARIANT_BOOL result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        new bool kayitOku([System.Runtime.InteropServices.In] TOkumaTipi OkumaTipi,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] string Kisit);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        new void DorlevelTransaction([System.Runtime.InteropServices.In] TTransactionTipi TransactionTipi);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        new void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        new int getirAktifNDS([System.Runtime.InteropServices.In] TNDSTip NDSTip);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        new void BeginIPSBlockData();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        new void EndIPSBlockData();
        /// <summary>
        /// The server returns an interface pointer, which is wrapped as BankaHesTra. The index is
        /// sent as a 32-bit integer; any bounds checking happens in the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(402)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BankaHesTra Hareket([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// Returns a wrapped BankaHesTra with DispId 403. In IBakimTalebi the same DispId belongs
        /// to Kaydet, which is fine because DispIds are resolved per interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(403)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BankaHesTra HareketYeni();
        /// <summary>
        /// Slot 19, no arguments, VARIANT_BOOL result. Same DispId 404 as Sil in IBakimTalebi; they
        /// are unrelated because each interface has its own dispatch table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(404)]
        bool HareketKaydet();
    }
    
    /// <summary>
    /// Only the shared IData block, exactly like IBankaHesSabit; the two differ only in IID.
    /// Casting a wrapper to one does not imply the server also supports the other.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("E90981F8-A3A6-490F-8DD2-BB79D88505F9")]
    public interface IBankaSabit : IData {
        /// <summary>
        /// Like the IBankaHavaleEftVirman copy, DispId is listed before TypeLibFunc here.
        /// Declaration order is what matters, not attribute order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void HataVer([System.Runtime.InteropServices.In] int Kod,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        new void kayitYeni();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        new void kayitDuzelt();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        new void kayitSil();
        /// <summary>
        /// Passing an explicit empty string has the same effect as omitting Kisit, since the
        /// declared default is that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        new bool kayitOku([System.Runtime.InteropServices.In] TOkumaTipi OkumaTipi,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] string Kisit);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        new void DorlevelTransaction([System.Runtime.InteropServices.In] TTransactionTipi TransactionTipi);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        new void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        new int getirAktifNDS([System.Runtime.InteropServices.In] TNDSTip NDSTip);
        /// <summary>
        /// Slot 15, DispId 310. Must stay adjacent to EndIPSBlockData, as in the other five
        /// interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        new void BeginIPSBlockData();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        new void EndIPSBlockData();
    }
    
    /// <summary>
    /// Another interface with only the shared block, identified solely by its own IID. Its layout
    /// is kept identical so that all six interfaces share the same slot numbers up to 16.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("E0B4378F-D3EF-4891-BAD5-F4882919B0BC")]
    public interface IBankaSubeSabit : IData {
        /// <summary>
        /// Slot 7, restricted and hidden, not marked new, like HataVer in the other five
        /// interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        void HataVer([System.Runtime.InteropServices.In] int Kod,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Hata,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Detay);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        new void kayitYeni();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(302)]
        new void kayitDuzelt();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        new void kayitSil();
        /// <summary>
        /// The same reading call with VARIANT_BOOL result and optional BSTR constraint as in the
        /// other interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        new bool kayitOku([System.Runtime.InteropServices.In] TOkumaTipi OkumaTipi,[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] string Kisit);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        new void DorlevelTransaction([System.Runtime.InteropServices.In] TTransactionTipi TransactionTipi);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(306)]
        new void DorlevelLog([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Aciklama);
        /// <summary>
        /// Slot 14, same integer return as in the other interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        new int getirAktifNDS([System.Runtime.InteropServices.In] TNDSTip NDSTip);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(310)]
        new void BeginIPSBlockData();
        /// <summary>
        /// The final declaration, at slot 16. Nothing follows it, so this interface's vtable ends
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(311)]
        new void EndIPSBlockData();
    }
}
