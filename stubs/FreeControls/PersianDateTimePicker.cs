// Stand-in for the FreeControls library's PersianDateTimePicker: a text box that shows Value as
// yyyy/MM/dd; a date typed in that form becomes Value.
using System;
using System.Windows.Forms;

namespace FreeControls
{
    public class PersianDateTimePicker : TextBox
    {
        PersianDate value = new PersianDate();

        public PersianDateTimePicker()
        {
            base.Text = value.ToString();
        }

        public bool ShowTime { get; set; }

        public PersianDate Value
        {
            get { return value; }
            set
            {
                this.value = value;
                base.Text = value.ToString();
            }
        }

        /// <summary>Text that is not a date leaves Value as it is.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                PersianDate date;
                if (PersianDate.TryParse(value, out date))
                    Value = date;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            PersianDate date;
            if (PersianDate.TryParse(base.Text, out date))
                value = date;
            base.OnTextChanged(e);
        }
    }
}
