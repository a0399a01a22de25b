/*
 * Stores summary figures for one workout in "workoutStatistics": its duration, its counts of
 * exercises, series and reps, and a weighted load total alongside one value for each muscle group.
 * It is linked one-to-one to its Workout through WorkoutId.
 */
using System;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace Elronix.Domain
{
    [Table("workoutStatistics")]
    public class WorkoutStatistics
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// The duration is stored as a long tick count; TimeSpan.FromTicks turns it back, so
        /// 36,000,000,000 ticks is one hour.
        /// </summary>
        public long TimeSpanTicks { get; set; }

        public int ExcercisesAmount { get; set; }

        public int SeriesAmount { get; set; }

        public int RepsAmount { get; set; }

        public double WeightedLoadTotal { get; set; }

        public double WeightedLoadChest { get; set; }

        public double WeightedLoadBack { get; set; }

        public double WeightedLoadShoulders { get; set; }

        public double WeightedLoadBiceps { get; set; }

        public double WeightedLoadTriceps { get; set; }

        public double WeightedLoadForearm { get; set; }

        public double WeightedLoadAbs { get; set; }

        public double WeightedLoadCalf { get; set; }

        public double WeightedLoadThigh { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// This is the key that the Workout relationship below is resolved through.
        /// </summary>
        [ForeignKey(typeof(Workout))]
        public int WorkoutId { get; set; }

        [OneToOne]
        public Workout Workout { get; set; }
    }
}
