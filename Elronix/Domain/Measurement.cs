/*
 * Body measurements taken on one date. UpdateMeaseurements copies the text fields of a
 * MeasurementViewModel into the numeric columns through WeightValueToDoubleConverter.
 */
using Elronix.Helpers;
using Elronix.ViewModels.Profile;
using SQLite;
using System;

namespace Elronix.Domain
{
    [Table("measurements")]
    public class Measurement
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        public DateTime Date { get; set; }

        public double Abdomen { get; set; }

        public double Hips { get; set; }

        public double Chest { get; set; }

        public double Biceps { get; set; }

        public double Forearm { get; set; }

        public double Thigh { get; set; }

        public double Calf { get; set; }

        public Measurement()
        {
            // Local time of construction; rows loaded from the database receive their stored date
            // afterwards.
            Date = DateTime.Now;
        }

        /// <summary>
        /// Each field is parsed on its own and accepts a comma or a dot as the decimal separator,
        /// so "38,5" becomes 38.5. A null, empty or unparseable value stores 0 and overwrites the
        /// previous value. Date is left unchanged.
        /// </summary>
        internal void UpdateMeaseurements(MeasurementViewModel measurement)
        {
            Abdomen = WeightValueToDoubleConverter.ConvertToDouble(measurement.Abdomen);
            Hips = WeightValueToDoubleConverter.ConvertToDouble(measurement.Hips);
            Chest = WeightValueToDoubleConverter.ConvertToDouble(measurement.Chest);
            Biceps = WeightValueToDoubleConverter.ConvertToDouble(measurement.Biceps);
            Forearm = WeightValueToDoubleConverter.ConvertToDouble(measurement.Forearm);
            Thigh = WeightValueToDoubleConverter.ConvertToDouble(measurement.Thigh);
            Calf = WeightValueToDoubleConverter.ConvertToDouble(measurement.Calf);
        }
    }
}
