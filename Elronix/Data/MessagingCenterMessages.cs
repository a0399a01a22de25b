/*
 * Small payload classes, each holding at most one value that its constructor sets: an exercise
 * view model, an integer time or a sound name string. The two empty classes carry no data, so only
 * their type tells them apart.
 */
using Elronix.ViewModels.Rutines;

namespace Elronix.Data
{
    public class ScroolExerciseToBottom
    {
        public RutineExcerciseViewModel Exercise { get; set; }

        public ScroolExerciseToBottom(RutineExcerciseViewModel exercise)
        {
            Exercise = exercise;
        }
    }

    public class TimerMessage
    {
        /// <summary>
        /// Time is stored exactly as passed, with no range check.
        /// </summary>
        public int Time { get; set; }

        public TimerMessage(int time)
        {
            Time = time;
        }
    }

    public class UpdateTimerNotificationMessage
    {
        public int Time { get; set; }

        public UpdateTimerNotificationMessage(int time)
        {
            Time = time;
        }
    }

    public class UpdateLanguageMessage
    {
        public UpdateLanguageMessage()
        {
        }
    }

    public class StartCountdownAfterFinishedSeries
    {
        public StartCountdownAfterFinishedSeries()
        {
        }
    }

    public class SelectRestAlarm
    {
        /// <summary>
        /// SoundName keeps whatever string is passed, null included.
        /// </summary>
        public string SoundName { get; set; }

        public SelectRestAlarm(string soundName)
        {
            SoundName = soundName;
        }
    }
}
