/*
 * Popup page that lists the release notes and, when its button is clicked, marks the update popup
 * as seen in both the stored settings and UserSettings before closing every open popup.
 */
using Elronix.Data;
using Elronix.Domain;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhatsNewInAppplicationView : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ObservableCollection<string> Features { get; set; }
        public WhatsNewInAppplicationView()
        {
            InitializeComponent();

            // Four fixed entries from AppResources, bound directly as the list's items.
            Features = new ObservableCollection<string>
            {
                Elronix.Resources.AppResources.Added20NewExercises,
                Elronix.Resources.AppResources.AddedPossibilityToAddFinishedWorkoutInHistory,
                Elronix.Resources.AppResources.PossibilityToChooseExerciseLanguage,
                Elronix.Resources.AppResources.PossibilityToChooseBreakNotification
            };

            WhatsNewListView.ItemsSource = Features;
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            // Takes the first stored Settings row, so at least one row must already exist.
            var settings = DatabaseManagerSingleton.Instance.GetAll<Settings>()[0];
            settings.ShowedUpdatePopup = true;
            UserSettings.ShowUpdatePage = false;
            // Writes the changed row back. Only ShowedUpdatePopup was altered on it.
            DatabaseManagerSingleton.Instance.Update<Settings>(settings);

            // With ConfigureAwait(false), no UI work may follow this await. None does.
            await Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }
    }
}
