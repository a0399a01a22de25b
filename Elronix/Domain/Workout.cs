/*
 * Maps a workout onto the "workouts" SQLite table, holding its times, title, place, notes and a
 * finished flag. Through SQLite-Net Extensions, its exercise entries cascade on every operation,
 * while its records are only loaded along with it and never written.
 */
using Elronix.Domain;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace Elronix.Domain
{
    [Table("workouts")]
    public class Workout
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        [MaxLength(255)]
        public string Title { get; set; }

        [MaxLength(255)]
        public string Localization { get; set; }

        [MaxLength(400)]
        public string Notes { get; set; }

        public bool IsFinished { get; set; }

        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<WorkoutExcercise> Excercises { get; set; }

        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead)]
        public List<Record> Records { get; set; }

        /// <summary>
        /// A new workout starts with an empty exercise list and StartDate at the current local
        /// time; Records stays null and EndDate keeps its default.
        /// </summary>
        public Workout()
        {
            Excercises = new List<WorkoutExcercise>();

            StartDate = DateTime.Now;
        }

        public Workout(string name) : this()
        {
            // A null or empty name leaves Title null.
            if (!string.IsNullOrEmpty(name))
            {
                Title = name;
            }
        }
    }
}
