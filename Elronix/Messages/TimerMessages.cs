/*
 * Message types: StartTimerTaskMessage carries an integer Time, while the others hold no data and
 * serve only as signals.
 */
namespace Elronix.Messages
{
    public class StopTimerTaskMessage
    {
    }

    public class StartTimerTaskMessage
    {
        public StartTimerTaskMessage(int time)
        {
            Time = time;
        }

        public int Time { get; set; }
    }

    public class CancelledMessage
    {
    }

    public class MainWorkoutPageNavigation
    {
    }
}
