/*
 * Makes the HucreHareketKalem COM object creatable from C# through its CoClass interface and
 * forwards SeriEkle, the only member the class declares, to the COM implementation.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("348544B6-9037-4584-AB62-958CAD35BB30")]
    [CoClass(typeof(HucreHareketKalemClass))]
    public interface HucreHareketKalem : IHucreHareketKalem
    {
    }

    [ClassInterface(ClassInterfaceType.None), Guid("348544B6-9037-4584-AB62-958CAD35BB30"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class HucreHareketKalemClass : IHucreHareketKalem, HucreHareketKalem
    {
        /// <summary>
        /// Passes two serial numbers and two descriptions as BSTRs plus a double Miktar, and none
        /// of these values is checked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        public virtual extern void SeriEkle([MarshalAs(UnmanagedType.BStr), In] string SeriNo1, [In, MarshalAs(UnmanagedType.BStr)] string SeriNo2, [MarshalAs(UnmanagedType.BStr), In] string Aciklama1, [In, MarshalAs(UnmanagedType.BStr)] string Aciklama2, [In] double Miktar);
    }
}
