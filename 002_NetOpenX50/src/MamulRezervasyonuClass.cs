/*
 * Wraps a COM class that, unlike the other classes here, has no HataVer or record members. It
 * offers three parameterless void methods at DispIds 216, 218 and 219, forwarded by the runtime to
 * the COM object.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("41D4E378-5E61-4123-BF65-2367DB03BC38")]
    [System.Runtime.InteropServices.CoClass(typeof(MamulRezervasyonuClass))]
    public interface MamulRezervasyonu : IMamulRezervasyonu
    {
    }

    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    [System.Runtime.InteropServices.Guid("41D4E378-5E61-4123-BF65-2367DB03BC38")]
    public class MamulRezervasyonuClass : IMamulRezervasyonu, MamulRezervasyonu
    {
        /// <summary>
        /// None of these methods returns a value, so a failure shows up only as an exception from a
        /// failed HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(216)]
        public virtual extern void SiparisSecimListesiHazirla();

        [System.Runtime.InteropServices.DispId(218)]
        public virtual extern void RezervasyonOlustur();

        [System.Runtime.InteropServices.DispId(219)]
        public virtual extern void RezervasyonIptalEt();
    }
}
