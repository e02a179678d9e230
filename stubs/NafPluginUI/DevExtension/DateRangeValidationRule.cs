// Stand-in for the ERP desktop's plug-in UI library (NAF.Plugin.UI.DevExtension): a validation rule
// for a pair of dates, used with the DevExpress stand-in's DXValidationProvider.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace NAF.Plugin.UI.DevExtension
{
    /// <summary>
    /// Passes while Value1 (start) is not after Value2 (end) and the two lie at most six months
    /// (180 days) apart; a rule with no dates set passes.
    /// </summary>
    public class DateRangeValidationRule : ValidationRuleBase
    {
        const double MaxDays = 180;

        public object Value1 { get; set; }
        public object Value2 { get; set; }

        public override bool Validate(Control control, object value)
        {
            if (Value1 == null || Value2 == null) return true;
            var span = Convert.ToDateTime(Value2) - Convert.ToDateTime(Value1);
            return span.TotalDays >= 0 && span.TotalDays <= MaxDays;
        }
    }
}
