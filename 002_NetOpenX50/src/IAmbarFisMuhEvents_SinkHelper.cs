/*
 * Acts as the .NET-side sink for IAmbarFisMuhEvents; m_dwCookie starts at zero until a
 * registration cookie is stored in it.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAmbarFisMuhEvents_SinkHelper : IAmbarFisMuhEvents
    {
        public int m_dwCookie;

        internal IAmbarFisMuhEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
