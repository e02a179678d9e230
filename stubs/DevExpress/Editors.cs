// Stand-in for DevExpress WinForms (XtraEditors): SimpleButton, LabelControl, DateEdit and
// ComboBoxEdit over the System.Windows.Forms controls, and the repository items (button edit,
// text edit) that the grid uses as in-place cell editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Delete }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }

        /// <summary>The glyph the stand-in paints on the button.</summary>
        internal string Glyph => Kind == ButtonPredefines.Delete ? "✕" : "…";
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>An edited cell value before it is posted: a handler sets Valid false and ErrorText to refuse it.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public class ComboBoxItemCollection
    {
        readonly ComboBoxEdit _owner;
        readonly List<object> _items = new List<object>();
        internal ComboBoxItemCollection(ComboBoxEdit owner) { _owner = owner; }

        internal IList<object> Items => _items;

        public void AddRange(object[] items)
        {
            _items.AddRange(items);
            _owner?.OnItemsChanged();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, shared by a standalone editor (its Properties) or by the grid cells of a column (ColumnEdit).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>0 means no limit.</summary>
        public int MaxLength { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }

        /// <summary>Raised when the user clicks one of the editor's buttons.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        /// <summary>Settings of the time part of the drop-down calendar.</summary>
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        readonly ComboBoxEdit _owner;
        internal RepositoryItemComboBox(ComboBoxEdit owner)
        {
            _owner = owner;
            Items = new ComboBoxItemCollection(owner);
        }

        public ComboBoxItemCollection Items { get; }

        public new TextEditStyles TextEditStyle
        {
            get => base.TextEditStyle;
            set
            {
                base.TextEditStyle = value;
                _owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        readonly ButtonBase _owner;
        internal SimpleButtonImageOptions(ButtonBase owner) { _owner = owner; }

        public Image Image { get => _owner.Image; set => _owner.Image = value; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            // The image stands left of the text. This layout also lets Mono draw the text of a
            // button lower than its font needs, as the designers' 20-pixel buttons are.
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public SimpleButtonImageOptions ImageOptions { get; }
    }

    public class LabelControlImageOptions
    {
        readonly Label _owner;
        internal LabelControlImageOptions(Label owner) { _owner = owner; }
        public Image Image
        {
            get => _owner.Image;
            set
            {
                _owner.Image = value;
                // A label that shows an image takes the size the designer gives it, as text alone would not make room for the image.
                if (value != null) _owner.AutoSize = false;
            }
        }
    }

    public class LabelControl : Label
    {
        ToolTip _toolTip;
        string _toolTipText;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions = new LabelControlImageOptions(this);
        }

        public AppearanceObject Appearance { get; }
        public LabelControlImageOptions ImageOptions { get; }

        /// <summary>Text shown while the mouse rests on the label.</summary>
        public string ToolTip
        {
            get => _toolTipText;
            set
            {
                _toolTipText = value;
                if (_toolTip == null) _toolTip = new ToolTip();
                _toolTip.SetToolTip(this, value);
            }
        }

        void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A date editor over DateTimePicker; EditValue is null while no date is set.</summary>
    public class DateEdit : DateTimePicker
    {
        bool _hasValue;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = DisplayPattern();
            Properties = new RepositoryItemDateEdit();
            ValueChanged += (s, e) =>
            {
                _hasValue = true;
                // The culture in force now (the form may switch culture after creating the editor).
                CustomFormat = DisplayPattern();
            };
        }

        /// <summary>The culture's short date pattern with two-digit day and month, which the picker draws without gaps.</summary>
        static string DisplayPattern() =>
            System.Text.RegularExpressions.Regex.Replace(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, "(?<![dM])([dM])(?![dM])", "$1$1");

        public RepositoryItemDateEdit Properties { get; }

        public object EditValue
        {
            get => _hasValue ? (object)Value : null;
            set
            {
                if (value == null || value == DBNull.Value) { _hasValue = false; return; }
                Value = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                _hasValue = true;
            }
        }

        /// <summary>The date, or DateTime.MinValue while none is set.</summary>
        public DateTime DateTime
        {
            get => _hasValue ? Value : DateTime.MinValue;
            set => EditValue = value;
        }

        /// <summary>The date as the current culture writes a short date; empty while none is set.</summary>
        public override string Text
        {
            get => _hasValue ? Value.ToString("d", CultureInfo.CurrentCulture) : string.Empty;
            set => base.Text = value;
        }
    }

    /// <summary>A drop-down list over ComboBox; items come from Properties.Items.</summary>
    public class ComboBoxEdit : ComboBox
    {
        object _pendingValue;

        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get => SelectedItem ?? (DropDownStyle == ComboBoxStyle.DropDownList ? null : Text);
            set
            {
                _pendingValue = value;
                if (Items.Contains(value)) SelectedItem = value;
                else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }

        internal void OnItemsChanged()
        {
            Items.Clear();
            foreach (var item in Properties.Items.Items) Items.Add(item);
            if (_pendingValue != null && Items.Contains(_pendingValue)) SelectedItem = _pendingValue;
        }
    }
}
