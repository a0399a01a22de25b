using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
        /// <summary>
        /// Only a HistoryViewModel context gets the list's pan events forwarded.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (this.BindingContext is HistoryViewModel model)
            {
                // Subscribes on every binding-context change and never unsubscribes, so setting
                // the same view model twice delivers each pan twice.
                WorkoutHistory_Collection.Pan += model.CollectionPaned;
            }
        }
    }
}
