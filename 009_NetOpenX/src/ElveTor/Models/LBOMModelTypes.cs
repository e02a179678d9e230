using LogoBOMExtractor.Interfaces;

namespace ElveTor.Models
{
    public enum TDBType
    {
        dtMSSQL,
        dtOracle
    }

    /// <summary>
    /// Raised by the custom-property match screen when a mapping is added, updated or deleted.
    /// </summary>
    public delegate void CustomPropSettingOptionAddUpdateDeleteEvent(ILBOMSettingOption pSo);
}
