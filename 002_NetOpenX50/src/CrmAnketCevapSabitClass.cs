/*
 * Wraps the CrmAnketCevapSabit COM component: the interface routes new CrmAnketCevapSabit() to
 * CrmAnketCevapSabitClass, and each member is an extern stub that the runtime dispatches to the
 * native object by DispId. Alongside the shared record members at DispIds 301 to 311 and 401, it
 * exposes a group at 509 to 513. AnketCevap returns a CRMAnketCevaplar interface by index,
 * AnketCevapVarMi reports a bool, and AnketHazirla and AnketCevapEkle take flags or an index with
 * a string. None of these calls is sequenced or validated in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("2F2E1CB9-36A4-421E-8855-9AD19DADC795")]
    [CoClass(typeof(CrmAnketCevapSabitClass))]
    public interface CrmAnketCevapSabit : ICrmAnketCevapSabit
    {
    }

    [Guid("2F2E1CB9-36A4-421E-8855-9AD19DADC795")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CrmAnketCevapSabitClass : ICrmAnketCevapSabit, CrmAnketCevapSabit
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        public virtual extern void kayitSil();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        public virtual extern void SahalariTemizle();

        /// <summary>
        /// Index reaches the native side unchecked; the CRMAnketCevaplar result is wrapped from a
        /// native interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(509)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRMAnketCevaplar AnketCevap([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(511)]
        public virtual extern bool AnketCevapVarMi();

        /// <summary>
        /// GirisSifirla records false as its default value in metadata, while Sifirla has no
        /// default and must always be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(512)]
        public virtual extern void AnketHazirla([In] bool Sifirla, [In, DefaultParameterValue(false)] bool GirisSifirla);

        /// <summary>
        /// Index and Cevap travel together as an int and a BSTR; no check on either happens in
        /// managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(513)]
        public virtual extern void AnketCevapEkle([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string Cevap);
    }
}
