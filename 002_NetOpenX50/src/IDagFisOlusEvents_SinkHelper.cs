/*
 * Acts as the .NET-side sink for IDagFisOlusEvents; m_dwCookie starts at zero until a registration
 * cookie is stored in it.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDagFisOlusEvents_SinkHelper : IDagFisOlusEvents
    {
        public int m_dwCookie;

        internal IDagFisOlusEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
