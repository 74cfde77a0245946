using System;
using System.Globalization;

namespace brilavio
{
    /// <summary>A calendar date without a time of day, as the date columns of the database hold it.</summary>
    [Serializable]
    public struct Date : IEquatable<Date>, IFormattable
    {
        private readonly DateTime mValue;

        public Date(DateTime dt)
        {
            mValue = dt.Date;
        }

        public Date(int year, int month, int day)
        {
            mValue = new DateTime(year, month, day);
        }

        /// <summary>Reads the date part of a date or date-time text, in the current or the invariant culture.</summary>
        public static Date Parse(string s)
        {
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime dt) ||
                DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return new Date(dt);
            throw new FormatException($"'{s}' is not a date");
        }

        public static explicit operator DateTime(Date d) => d.mValue;

        public static bool operator ==(Date a, Date b) => a.mValue == b.mValue;
        public static bool operator !=(Date a, Date b) => a.mValue != b.mValue;

        public bool Equals(Date other) => mValue == other.mValue;
        public override bool Equals(object obj) => obj is Date d && Equals(d);
        public override int GetHashCode() => mValue.GetHashCode();

        public override string ToString() => mValue.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        public string ToString(string format, IFormatProvider provider) => mValue.ToString(format ?? "yyyy-MM-dd", provider);
    }
}
