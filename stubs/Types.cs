// Stand-in for the host ERP's API (Soneta.Types), written from this plug-in's calls: not the host.
using System;

namespace Soneta.Types
{
    /// <summary>A calendar day.</summary>
    public struct Date : IComparable<Date>, IComparable, IEquatable<Date>
    {
        private readonly DateTime value;

        public Date(int year, int month, int day) : this(new DateTime(year, month, day)) { }

        private Date(DateTime value) { this.value = value.Date; }

        public static readonly Date MinValue = new Date(DateTime.MinValue);
        public static readonly Date MaxValue = new Date(DateTime.MaxValue);
        public static Date Today => new Date(DateTime.Today);

        public int Year => value.Year;

        internal Date AddDays(int days) => new Date(value.AddDays(days));
        public Date AddMonths(int months) => new Date(value.AddMonths(months));
        public YearMonth ToYearMonth() => new YearMonth(value.Year, value.Month);

        public int CompareTo(Date other) => value.CompareTo(other.value);
        public int CompareTo(object obj) => CompareTo((Date)obj);
        public bool Equals(Date other) => value == other.value;
        public override bool Equals(object obj) => obj is Date other && Equals(other);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString("yyyy-MM-dd");

        public static bool operator ==(Date a, Date b) => a.value == b.value;
        public static bool operator !=(Date a, Date b) => a.value != b.value;
        public static bool operator <(Date a, Date b) => a.value < b.value;
        public static bool operator >(Date a, Date b) => a.value > b.value;
        public static bool operator <=(Date a, Date b) => a.value <= b.value;
        public static bool operator >=(Date a, Date b) => a.value >= b.value;
    }

    /// <summary>A month of a year.</summary>
    public struct YearMonth
    {
        public YearMonth(int year, int month) { Year = year; Month = month; }

        public int Year { get; }
        public int Month { get; }

        /// <summary>The whole month, from its first to its last day.</summary>
        public static explicit operator FromTo(YearMonth ym)
        {
            var first = new Date(ym.Year, ym.Month, 1);
            return new FromTo(first, first.AddMonths(1).AddDays(-1));
        }
    }

    /// <summary>A period of days, both ends included.</summary>
    public struct FromTo : IEquatable<FromTo>
    {
        public FromTo(Date from, Date to) { From = from; To = to; }

        public Date From { get; }
        public Date To { get; }

        /// <summary>Holds no day.</summary>
        public static readonly FromTo Empty = new FromTo(Date.MaxValue, Date.MinValue);
        /// <summary>Holds every day.</summary>
        public static readonly FromTo All = new FromTo(Date.MinValue, Date.MaxValue);

        public static FromTo Year(int year) => new FromTo(new Date(year, 1, 1), new Date(year, 12, 31));
        public static FromTo Month(Date date) => (FromTo)date.ToYearMonth();

        public bool Contains(Date date) => From <= date && date <= To;

        public bool Equals(FromTo other) => From == other.From && To == other.To;
        public override bool Equals(object obj) => obj is FromTo other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(From, To);
        public override string ToString() => this == Empty ? "(empty)" : $"{From}..{To}";

        public static bool operator ==(FromTo a, FromTo b) => a.Equals(b);
        public static bool operator !=(FromTo a, FromTo b) => !a.Equals(b);
    }

    /// <summary>The caption that the UI shows for a member.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string caption) { Caption = caption; }

        public string Caption { get; }
    }
}
