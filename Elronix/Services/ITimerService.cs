/*
 * Contract for starting a timer with an integer time and stopping it.
 */
namespace Elronix.Services
{
    public interface ITimerService
    {
        void StartTimer(int time);

        void StopTimer();
    }
}
