/*
 * Personal best for one ExcerciseName, pointing at the workout where it was set. RecordsHelper
 * creates these rows and raises their values.
 */
using Elronix.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.ComponentModel;

namespace Elronix.Domain
{
    [Table("records")]
    public class Record
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        public ExcerciseName Name { get; set; }

        public double Result { get; set; }

        public DateTime Date { get; set; }

        [ForeignKey(typeof(Workout))] public int WorkoutId { get; set; }


        public Record()
        {
        }

        /// <summary>
        /// Either argument may be null. A null workout leaves WorkoutId at 0, and a null exercise
        /// leaves Name at the enum default. Date is not set here, so callers assign it, as
        /// RecordsHelper does with the workout's end date.
        /// </summary>
        public Record(Workout workout, Excercise excercise, double result)
        {
            if (workout != null)
            {
                WorkoutId = workout.Id;
            }

            if (excercise != null)
            {
                Name = excercise.Name;
            }

            Result = result;

        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
