/*
 * Decides whether a configured schedule is due now. It fires at most once inside a 30-minute
 * window that starts at the scheduled minute of the day, on the matching weekday or day of the
 * month, and keeps the time of its last firing.
 */
using System;
using brilavio.Controls.RegSettings;

namespace svcManagerService {
    public class Scheduler {
        /// <summary>
        /// The window length in minutes after schedule.time during which the schedule counts as
        /// due.
        /// </summary>
        public int intervalMinutes = 30;

        /// <summary>
        /// MinValue until the first firing, so the two-hour guard in CheckMinutes passes the first
        /// time.
        /// </summary>
        public DateTime dtLastSend { get; set; }

        public Scheduler() {
            dtLastSend = DateTime.MinValue;
        }

        public enum SchType : byte {
            Never = 0,
            OneDay = 1,
            NcountThruDay = 2,
            OneWeek = 3,
            OneMonth = 4,
            Always = 5
        }

        public bool CheckSchedule(MCKCfgSchedule schedule) {
            switch (schedule.type) {
                case (byte)SchType.Never:
                case (byte)SchType.NcountThruDay:
                // These kinds are never due through this check.
                case (byte)SchType.Always: {
                        return false;
                    }
                case (byte)SchType.OneDay: {
                        return CheckMinutes(schedule);
                    }
                case (byte)SchType.OneWeek: {
                        // Weekday 7 is mapped to 0, so both 0 and 7 mean Sunday.
                        if (DateTime.Now.DayOfWeek == (DayOfWeek)(schedule.weekday != 7 ? schedule.weekday : 0))
                            return CheckMinutes(schedule);
                        break;
                    }
                case (byte)SchType.OneMonth: {
                        if (DateTime.Now.Day == schedule.day)
                            return CheckMinutes(schedule);
                        break;
                    }
            }
            return false;
        }

        private bool CheckMinutes(MCKCfgSchedule schedule) {
            DateTime dtNow = DateTime.Now;
            // Minutes since midnight, with seconds ignored. Example: 02:15 gives 135, which is due
            // for schedule.time 120 because 120 ≤ 135 ≤ 150.
            double scheduleMinutes = new TimeSpan(dtNow.Hour, dtNow.Minute, 0).TotalMinutes;
            if (scheduleMinutes >= schedule.time && scheduleMinutes <= (schedule.time + intervalMinutes))
                if (dtLastSend < dtNow - TimeSpan.FromHours(2)) {
                    dtLastSend = dtNow;
                    return true;
                }
            return false;
        }
    }
}
