// Stand-in for SolidWorks.Interop.swpublished: the interface the CAD program calls on an add-in.
namespace SolidWorks.Interop.swpublished
{
    public interface ISwAddin
    {
        bool ConnectToSW(object ThisSW, int Cookie);
        bool DisconnectFromSW();
    }
}
