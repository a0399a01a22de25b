/*
 * A single persisted row of app-wide counters and flags: the database version, start and timer
 * counts, finished workouts, and the user's app rating with its date and the choices made about
 * rating.
 */
using SQLite;
using System;

namespace Elronix.Domain
{
    [Table("appStatistics")]
    public class AppStatistic
    {
        /// <summary>
        /// Not marked AutoIncrement, so the caller sets the key before inserting.
        /// </summary>
        [PrimaryKey] public int Id { get; set; }

        public double DatabaseVersion { get; set; }

        public int StartsNumber { get; set; }

        public bool FirstRun { get; set; }

        public int TimerRunCounter { get; set; }

        public int FinishedWorkoutCounter { get; set; }

        public int Rate { get; set; }

        public DateTime RateDate { get; set; }

        public bool DoesUserRateApp { get; set; }

        public bool RateAppLater { get; set; }
    }
}
