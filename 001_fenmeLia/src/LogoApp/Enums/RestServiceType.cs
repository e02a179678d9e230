/*
 * Two REST service kinds, implicitly numbered 0 and 1.
 */
namespace fenmeLia.LogoApp.Enums
{
    public enum RestServiceType
    {
        LogoObjectsRestService,
        NetOpenXRestService
    }
}
