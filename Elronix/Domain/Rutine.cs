/*
 * Training plan row with name, image, level, goal and main body part, plus two child lists mapped
 * by SQLiteNetExtensions.
 */
using Elronix.Enums;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.Collections.Generic;

namespace Elronix.Domain
{
    [Table("rutines")]
    public class Rutine
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        [MaxLength(255)] public string Name { get; set; }

        public RutineDescription Description { get; set; }

        [MaxLength(255)] public string Image { get; set; }

        /// <summary>
        /// Defaults to seven '0' characters.
        /// </summary>
        public string Days { get; set; } = "0000000";

        public RutineType RutineType { get; set; }

        public Goal RutineGoal { get; set; }

        public ExcerciseType MainBodyPart { get; set; }

        /// <summary>
        /// Cascade read only: loading with children fills this list, but saving the routine does
        /// not insert or delete its BodyPart rows.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.CascadeRead)]
        public List<BodyPart> AdditionalBodyParts { get; set; }

        public Experience Level { get; set; }

        /// <summary>
        /// Cascade all: the WorkoutExcercise children are read, inserted and deleted together with
        /// the routine.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<WorkoutExcercise> WorkoutExcercises { get; set; }

        public Rutine()
        {
        }
    }
}
