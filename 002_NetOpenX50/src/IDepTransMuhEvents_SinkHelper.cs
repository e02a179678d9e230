/*
 * Acts as the .NET-side sink for IDepTransMuhEvents; m_dwCookie starts at zero until a
 * registration cookie is stored in it.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDepTransMuhEvents_SinkHelper : IDepTransMuhEvents
    {
        public int m_dwCookie;

        internal IDepTransMuhEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
