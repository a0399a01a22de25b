/*
 * One extra muscle group attached to a Rutine through RutineId; Rutine.AdditionalBodyParts reads
 * these rows back with cascade read only.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace Elronix.Domain
{
    [Table("bodyParty")]
    public class BodyPart
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        public ExcerciseType ExcerciseType { get; set; }

        [ForeignKey(typeof(Rutine))] public int RutineId { get; set; }

        /// <summary>
        /// Parameterless constructor for the SQLite mapper, which creates the object before filling
        /// its properties from a row.
        /// </summary>
        public BodyPart()
        {
        }

        public BodyPart(ExcerciseType excerciseType)
        {
            ExcerciseType = excerciseType;
        }
    }
}
