/*
 * Wraps one setting option so its text form is the option's Title; Value returns the wrapped
 * option, and a null option makes ToString throw.
 */
using LogoBOMExtractor.Interfaces;

namespace ElveTor.Models
{
    public class LBOMCustomPropertiesMatchFieldItem
    {
        private ILBOMSettingOption fValue;
        public LBOMCustomPropertiesMatchFieldItem(ILBOMSettingOption pValue)
        {
            fValue = pValue;
        }
        public ILBOMSettingOption Value
        {
            get { return fValue; }
            set { fValue = value; }
        }
        public override string ToString()
        {
            return fValue.Title;
        }
    }
}
