using Elronix.Database.Managers;
using Elronix.Database.Objects;
using Elronix.Database.Services;
using Elronix.Services;
using Plugin.SimpleAudioPlayer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
    }
}
