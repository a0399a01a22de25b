/*
 * One set within a workout exercise, holding repetitions, weight, distance, time and a finished
 * flag, and linked to its WorkoutExcercise by ExcerciseId. The constructors differ only in which
 * fields they fill, and all of them route weight through SetWeight.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace Elronix.Domain
{
    [Table("series")]
    public class Series
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        public uint Repeat { get; set; }

        public double Distance { get; set; }

        /// <summary>
        /// WorkoutDurationHelper adds these values up and reads the total as minutes.
        /// </summary>
        public int Time { get; set; }

        public uint Number { get; set; }

        public double Weight { get; set; }

        public bool IsFinished { get; set; }

        /// <summary>
        /// Refers to the WorkoutExcercise row, not to the Excercise definition.
        /// </summary>
        [ForeignKey(typeof(WorkoutExcercise))]
        public int ExcerciseId { get; set; }
        public Series()
        {

        }

        public Series(uint repeat, double? weight = null)
        {
            Repeat = repeat;
            SetWeight(weight);
        }

        public Series(uint repeat, double? weight, int time, double distance)
        {
            Repeat = repeat;
            Time = time;
            Distance = distance;
            SetWeight(weight);
        }

        public Series(uint repeat, uint number, double? weight = null)
        {
            Repeat = repeat;
            Number = number;
            SetWeight(weight);
        }

        /// <summary>
        /// A null weight becomes 0; for example, new Series(10) stores Repeat 10 and Weight 0.
        /// </summary>
        private void SetWeight(double? weight)
        {
            Weight = weight ?? 0d;
        }
    }
}
