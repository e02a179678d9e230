/*
 * Wraps the COM list type that RecetedenIsemriClass.IsemriSecimListHazirla returns; its only
 * member reads one RecetedenIsemriSecim by position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("3ECFB0DA-9B74-4AC5-A36C-526DD814B3DF")]
    [CoClass(typeof(RecetedenIsemriSecimListClass))]
    public interface RecetedenIsemriSecimList : IRecetedenIsemriSecimList
    {
    }

    [Guid("3ECFB0DA-9B74-4AC5-A36C-526DD814B3DF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RecetedenIsemriSecimListClass : RecetedenIsemriSecimList, IRecetedenIsemriSecimList
    {
        /// <summary>
        /// The wrapper exposes no count, so the valid range of Index is not known from this type,
        /// and the index is passed without a check.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RecetedenIsemriSecim Get([In] int Index);
    }
}
