// Stand-in for DevExpress WinForms (XtraEditors.DXErrorProvider): a validation provider that checks
// each control against the rule set for it and shows the rule's error text beside the control
// through a WinForms ErrorProvider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { Default, Critical }

    public enum ConditionOperator { None, IsNotBlank }

    public enum CompareControlOperator { None, GreaterOrEqual, LessOrEqual }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }

        /// <summary>True when the control's value passes the rule.</summary>
        public abstract bool Validate(Control control, object value);

        /// <summary>The value an editor holds: EditValue for the stand-in editors, else the text.</summary>
        protected internal static object ValueOf(Control control)
        {
            if (control is DateEdit date) return date.EditValue;
            if (control is ComboBoxEdit combo) return combo.EditValue;
            return control?.Text;
        }
    }

    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank:
                    return value != null && value != DBNull.Value && !string.IsNullOrWhiteSpace(Convert.ToString(value));
                default:
                    return true;
            }
        }
    }

    /// <summary>Compares the control's value with another control's value.</summary>
    public class CompareAgainstControlValidationRule : ValidationRuleBase
    {
        public Control Control { get; set; }
        public CompareControlOperator CompareControlOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            object other = ValueOf(Control);
            // A blank side leaves nothing to compare; the blank check is another rule's job.
            if (value == null || other == null || !(value is IComparable left)) return true;
            int order;
            try { order = left.CompareTo(Convert.ChangeType(other, value.GetType())); }
            catch (InvalidCastException) { return false; }
            switch (CompareControlOperator)
            {
                case CompareControlOperator.GreaterOrEqual: return order >= 0;
                case CompareControlOperator.LessOrEqual: return order <= 0;
                default: return true;
            }
        }
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRuleBase> _rules = new Dictionary<Control, ValidationRuleBase>();
        readonly Dictionary<Control, ErrorIconAlignment> _alignments = new Dictionary<Control, ErrorIconAlignment>();
        ErrorProvider _errorProvider;

        public DXValidationProvider(IContainer container) { container?.Add(this); }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null) _rules.Remove(control);
            else _rules[control] = rule;
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment alignment)
        {
            _alignments[control] = alignment;
            _errorProvider?.SetIconAlignment(control, alignment);
        }

        /// <summary>Checks every control that has a rule; shows or clears each one's error and returns false if any failed.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in _rules)
            {
                bool ok = pair.Value.Validate(pair.Key, ValidationRuleBase.ValueOf(pair.Key));
                // A failed rule without text still shows its icon.
                SetError(pair.Key, ok ? string.Empty : string.IsNullOrEmpty(pair.Value.ErrorText) ? "!" : pair.Value.ErrorText);
                valid &= ok;
            }
            return valid;
        }

        void SetError(Control control, string text)
        {
            if (_errorProvider == null)
            {
                if (text.Length == 0) return;
                _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                foreach (var pair in _alignments) _errorProvider.SetIconAlignment(pair.Key, pair.Value);
            }
            _errorProvider.SetError(control, text);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _errorProvider?.Dispose();
            base.Dispose(disposing);
        }
    }
}
