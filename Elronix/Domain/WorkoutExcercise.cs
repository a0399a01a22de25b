/*
 * One exercise entry within a workout or routine, stored in "workoutExcercises". It refers to the
 * exercise by its Id and owns its Series, which cascade on every operation.
 */
using Elronix.Domain;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace Elronix.Domain
{
    [Table("workoutExcercises")]
    public class WorkoutExcercise
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime? Duration { get; set; }

        /// <summary>
        /// A plain integer with no relationship attribute, so no exercise object is loaded with
        /// this row.
        /// </summary>
        public int DatabaseExcerciseId { get; set; }

        public int Order { get; set; }

        public string Notes { get; set; }

        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<Series> Series { get; set; }

        [ForeignKey(typeof(Workout))]
        public int WorkoutId { get; set; }

        [ForeignKey(typeof(Rutine))]
        public int RutineId { get; set; }

        public WorkoutExcercise()
        {
            // Series starts empty so that sets can be added before the entry is saved.
            Series = new List<Series>();
        }

        public WorkoutExcercise(int excerciseId) : this()
        {
            DatabaseExcerciseId = excerciseId;
        }
    }
}
