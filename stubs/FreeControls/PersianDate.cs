// Stand-in for the FreeControls library's PersianDate: a date of the Persian calendar, read from
// and written to 'yyyy/MM/dd' text.
using System;
using System.ComponentModel;
using System.Globalization;

namespace FreeControls
{
    [Serializable]
    [TypeConverter(typeof(PersianDateConverter))]
    public class PersianDate
    {
        public int Year;
        public int Month;
        public int Day;

        /// <summary>Today in the Persian calendar.</summary>
        public PersianDate()
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime now = DateTime.Now;
            Year = pc.GetYear(now);
            Month = pc.GetMonth(now);
            Day = pc.GetDayOfMonth(now);
        }

        public PersianDate(int year, int month, int day)
        {
            new PersianCalendar().ToDateTime(year, month, day, 0, 0, 0, 0);
            Year = year;
            Month = month;
            Day = day;
        }

        public static bool TryParse(string text, out PersianDate date)
        {
            date = null;
            string[] parts = (text ?? "").Split('/');
            int y, m, d;
            if (parts.Length != 3 || !int.TryParse(parts[0], out y) || !int.TryParse(parts[1], out m) || !int.TryParse(parts[2], out d))
                return false;
            try
            {
                date = new PersianDate(y, m, d);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>YYYY or yyyy is the year, MM the month and dd the day, each zero-padded.</summary>
        public string ToString(string format)
        {
            return format.Replace("YYYY", Year.ToString("0000")).Replace("yyyy", Year.ToString("0000"))
                .Replace("MM", Month.ToString("00")).Replace("dd", Day.ToString("00"));
        }

        public override string ToString()
        {
            return ToString("yyyy/MM/dd");
        }
    }

    public class PersianDateConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            PersianDate date;
            if (value is string)
            {
                if (PersianDate.TryParse((string)value, out date))
                    return date;
                throw new FormatException("Not a yyyy/MM/dd Persian date: " + value);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is PersianDate)
                return value.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
