/*
 * Shows a given exercise-history view model as a popup page, and its close button removes every
 * popup on the popup stack, not only this one.
 */
using System;
using Elronix.ViewModels.Excercises;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Elronix.Views
{
    /// <summary>
    /// Popup with the earlier sessions of one exercise, set by set.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExcerciseHistoryModal : PopupPage
    {
        public ExcerciseHistoryModal(ExerciseHistoryViewModel exerciseHistoryViewModel)
        {
            InitializeComponent();
            BindingContext = exerciseHistoryViewModel;
        }

        private async void Close_Clicked(object sender, EventArgs e)
        {
            // Nothing follows the await, so resuming off the UI thread through
            // ConfigureAwait(false) touches no UI.
            await Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }
    }
}
