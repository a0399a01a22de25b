/*
 * Contract for showing and dismissing a notification that rest has ended.
 */
namespace Elronix.Helpers
{
    public interface INotificationHelper
    {
        void ShowNotificationAboutRestEnd();

        void CloseRestEndNotification();
    }
}
