/*
 * Exercise definition stored in the excercises table. The Has* flags say which measures a set of
 * this exercise carries, and RecordsHelper reads HasRecord and HasWeight to decide whether a
 * personal record is kept and how it is measured.
 */
using Elronix.Enums;
using SQLite;

namespace Elronix.Domain
{
    [Table("excercises")]
    public class Excercise
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        public ExcerciseName Name { get; set; }

        public ExcerciseType Type { get; set; }

        public string Image { get; set; }

        public string OwnName { get; set; }

        public string Icon { get; set; }

        public bool HasRepeats { get; set; }

        public bool HasWeight { get; set; }

        public bool HasDistance { get; set; }

        public bool HasTime { get; set; }

        public bool HasRecord { get; set; }

        public bool IsOwn { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Sets the ownership and deletion flags to false for objects built by the mapper or by
        /// callers.
        /// </summary>
        public Excercise()
        {
            IsOwn = false;
            IsDeleted = false;
        }
        /// <summary>
        /// Only repetitions are on by default: new Excercise(name, type, image, icon) gives
        /// HasRepeats true and every other Has* flag false. OwnName stays null, and IsOwn and
        /// IsDeleted stay false.
        /// </summary>
        public Excercise(ExcerciseName name, ExcerciseType type, string image, string icon, bool hasRepeats = true, bool hasWeight = false, bool hasDistance = false, bool hasTime = false, bool hasRecord = false)
        {
            Name = name;
            Type = type;
            Image = image;
            Icon = icon;
            HasRepeats = hasRepeats;
            HasWeight = hasWeight;
            HasDistance = hasDistance;
            HasTime = hasTime;
            HasRecord = hasRecord;
        }
    }
}
