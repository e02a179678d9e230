/*
 * Declares the DagitimZiyaretBilgi COM wrapper pair, which has no HataVer member; its single
 * member, ZiyaretBilgileriOlustur, is an extern stub forwarded to the native object under DispId
 * 206.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("383F1D7F-4B7A-42A5-B0C3-A4DD432CC801")]
    [CoClass(typeof(DagitimZiyaretBilgiClass))]
    public interface DagitimZiyaretBilgi : IDagitimZiyaretBilgi
    {
    }

    [Guid("383F1D7F-4B7A-42A5-B0C3-A4DD432CC801")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class DagitimZiyaretBilgiClass : IDagitimZiyaretBilgi, DagitimZiyaretBilgi
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern void ZiyaretBilgileriOlustur();
    }
}
