/*
 * User profile row holding goal, experience, birth date, body size and the chosen unit system. BMI
 * and FeetHeight are stored as given and are not computed here.
 */
using Elronix.Enums;
using SQLite;
using System;

namespace Elronix.Domain
{
    [Table("profils")]
    public class Profil
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public Guid UserId { get; set; }

        public Goal Goal { get; set; }

        public Experience Experience { get; set; }

        public DateTime BirthDate { get; set; }

        public double Weight { get; set; }

        public double Height { get; set; }

        public string FeetHeight { get; set; }

        public double BMI { get; set; }

        public Units Units { get; set; }

        public Profil()
        {
            // Every new instance gets a fresh identifier; a loaded row replaces it with the stored
            // value.
            UserId = Guid.NewGuid();
        }
    }
}
