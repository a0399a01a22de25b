/*
 * Holds the data for one workout row in the history list. The history screen's mapper fills it,
 * and the month summary sets its Time text.
 */
using System;
using Elronix.Data;

namespace Elronix.ViewModels.History
{
	public class WorkoutBasicDataViewModel
	{
		public int Id { get; set; }
		public string Title { get; set; }
		public int Kcal { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public string Duration { get; set; }
		public string Time { get; set; }
		public string WorkoutIcon { get; set; } = IconFont.Dumbbell;
		public string TimeIcon { get; set; } = IconFont.Time;
	}
}
