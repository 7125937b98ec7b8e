// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A date picker whose EditValue may be null (shown blank; Delete clears it unless AllowNullInput is
    /// False). DateTime is the value, or DateTime.MinValue when there is none. Shown in DisplayFormat.
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        private readonly RepositoryItemDateEdit properties;
        private object editValue;
        private bool settingValue;

        public DateEdit()
        {
            properties = new RepositoryItemDateEdit();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += delegate { ApplyFormat(); };
            Format = DateTimePickerFormat.Custom;
            ApplyFormat();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemDateEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                if (value is DateTime)
                {
                    settingValue = true;
                    try
                    {
                        Value = Clamp((DateTime)value);
                    }
                    finally
                    {
                        settingValue = false;
                    }
                }
                ApplyFormat();
                var handler = EditValueChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        public DateTime DateTime
        {
            get { return editValue is DateTime ? (DateTime)editValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>The bar manager giving context menus; recorded only.</summary>
        public object MenuManager { get; set; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (!settingValue)
                EditValue = Value;
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            if (editValue == null)
                EditValue = Value;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete && properties.AllowNullInput != DefaultBoolean.False)
                EditValue = null;
        }

        private static DateTime Clamp(DateTime value)
        {
            if (value < MinimumDateTime)
                return MinimumDateTime;
            return value > MaximumDateTime ? MaximumDateTime : value;
        }

        private void ApplyFormat()
        {
            CustomFormat = editValue == null ? " " : PickerFormat(properties.DisplayFormat.FormatString);
            properties.Appearance.ApplyTo(this);
        }

        /// <summary>The picker's custom format for a .NET date format string (one letter = standard pattern).</summary>
        private static string PickerFormat(string format)
        {
            var info = DateTimeFormatInfo.CurrentInfo;
            switch (format)
            {
                case null:
                case "":
                case "d":
                    return info.ShortDatePattern;
                case "D":
                    return info.LongDatePattern;
                case "t":
                    return info.ShortTimePattern;
                case "T":
                    return info.LongTimePattern;
                case "g":
                    return info.ShortDatePattern + " " + info.ShortTimePattern;
                case "G":
                    return info.ShortDatePattern + " " + info.LongTimePattern;
                case "f":
                    return info.LongDatePattern + " " + info.ShortTimePattern;
                case "F":
                    return info.FullDateTimePattern;
                default:
                    return format;
            }
        }
    }
}
