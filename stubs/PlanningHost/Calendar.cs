// Stand-in for the planning module's calendars and free-time lists (ScheduleDataModel.IAvailableTime and
// IAvailableTimeList): shift windows of a calendar, less the time already taken, walked forwards or backwards.
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace PlanningHost
{
    public class AvailableTime : IAvailableTime
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>How much of the window is free (per cent of a machine, pieces of a resource).</summary>
        public double Count { get; set; }

        public AvailableTime(DateTime start, DateTime end, double count)
        {
            StartTime = start;
            EndTime = end;
            Count = count;
        }
    }

    /// <summary>
    /// The working windows of a shift calendar between two dates.
    /// </summary>
    public static class Calendar
    {
        public static List<AvailableTime> Windows(CalendarData calendar, DateTime from, DateTime to, double count)
        {
            var result = new List<AvailableTime>();
            if (calendar == null || calendar.Shifts.Count == 0)
            {
                result.Add(new AvailableTime(from, to, count));
                return result;
            }
            for (var day = from.Date; day < to; day = day.AddDays(1))
            {
                if (!calendar.Days.Contains((int)day.DayOfWeek))
                    continue;
                foreach (var shift in calendar.Shifts)
                {
                    var parts = shift.Split('-');
                    var start = day + TimeSpan.Parse(parts[0]);
                    var end = day + TimeSpan.Parse(parts[1]);
                    if (end <= start)
                        end = end.AddDays(1);
                    if (end <= from || start >= to)
                        continue;
                    result.Add(new AvailableTime(start < from ? from : start, end > to ? to : end, count));
                }
            }
            return result;
        }

        /// <summary>
        /// The windows less the busy intervals: a window keeps the parts where, at every moment, the capacity
        /// left after the busy intervals there is at least <paramref name="needed"/>; Count is the capacity left.
        /// </summary>
        public static List<AvailableTime> Subtract(List<AvailableTime> windows, List<Busy> busy, double needed)
        {
            var result = new List<AvailableTime>();
            foreach (var w in windows)
            {
                var cuts = new SortedSet<DateTime> { w.StartTime, w.EndTime };
                foreach (var b in busy.Where(b => b.Start < w.EndTime && b.End > w.StartTime))
                {
                    if (b.Start > w.StartTime) cuts.Add(b.Start);
                    if (b.End < w.EndTime) cuts.Add(b.End);
                }
                var points = cuts.ToList();
                for (int i = 0; i + 1 < points.Count; i++)
                {
                    var s = points[i];
                    var e = points[i + 1];
                    double left = w.Count - busy.Where(b => b.Start < e && b.End > s).Sum(b => b.Amount);
                    if (left + 1e-9 < needed || left <= 1e-9)
                        continue;
                    var last = result.LastOrDefault();
                    if (last != null && last.EndTime == s && Math.Abs(last.Count - left) < 1e-9)
                        last.EndTime = e;
                    else
                        result.Add(new AvailableTime(s, e, left));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// A time taken on a machine or a resource: how much of it, and for which production order.
    /// </summary>
    public class Busy
    {
        public DateTime Start;
        public DateTime End;
        public double Amount;
        public string ProdOrderNumber;
    }

    /// <summary>
    /// Free windows computed when asked (so they follow what is scheduled meanwhile), with a cursor for
    /// GetNextAvailableTime. "After time" gives the window that holds or follows the time, cut to start there;
    /// "before time" the one that holds or precedes it, cut to end there. OnClean reads the calendar alone.
    /// </summary>
    public class AvailableTimeList : IAvailableTimeList
    {
        private readonly Func<List<AvailableTime>> free;
        private readonly Func<List<AvailableTime>> clean;
        private DateTime cursor = DateTime.MinValue;

        public AvailableTimeList(Func<List<AvailableTime>> free, Func<List<AvailableTime>> clean)
        {
            this.free = free;
            this.clean = clean;
        }

        public IAvailableTime GetNextAvailableTime()
        {
            return After(free(), cursor);
        }

        public IAvailableTime GetNextAvailableTimeAfterTime(DateTime Time)
        {
            return After(free(), Time);
        }

        public IAvailableTime GetNextAvailableTimeAfterTimeOnClean(DateTime Time)
        {
            return After(clean(), Time);
        }

        public IAvailableTime GetPrevAvailableTimeBeforeTime(DateTime Time)
        {
            var w = free().LastOrDefault(x => x.StartTime < Time);
            if (w == null)
                return null;
            return new AvailableTime(w.StartTime, w.EndTime > Time ? Time : w.EndTime, w.Count);
        }

        private IAvailableTime After(List<AvailableTime> windows, DateTime time)
        {
            var w = windows.FirstOrDefault(x => x.EndTime > time);
            if (w == null)
                return null;
            var result = new AvailableTime(w.StartTime < time ? time : w.StartTime, w.EndTime, w.Count);
            cursor = result.EndTime;
            return result;
        }
    }
}
