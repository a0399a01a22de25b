/*
 * Steps the user through three sections in a fixed order: goal, then experience, then user data.
 * Each click handler hides the current container, makes the next one visible and starts a 1500 ms
 * fade to full opacity on it. The next-step button appears only with the final section. The view
 * model gets the page's navigation and the given profile.
 */
namespace Elronix.Pages.CollectUserData
{
    using System;
    using System.Threading.Tasks;
    using ViewModels.CollectUserData;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Domain;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CollectUserDataPage : ContentPage
    {
        public CollectUserDataPage(Profil userProfil)
        {
            this.BindingContext = new CollectUserDataViewModel(this.Navigation, userProfil);

            // The named containers, button and picker are created here, so they cannot be touched
            // before this call.
            this.InitializeComponent();

            // Both start fully transparent so the later FadeTo(1) calls have a visible fade-in.
            this.ExperienceContainer.Opacity = 0;
            this.UserDataContainer.Opacity = 0;
            this.GoalContainer.IsVisible = true;
            this.ExperienceContainer.IsVisible = false;
            this.UserDataContainer.IsVisible = false;
            this.NextStepButton.IsVisible = false;

            // Shows a two-digit day, the full month name and a four-digit year.
            this.UserDatePicker.Format = "dd MMMM yyyy";
        }

        /// <summary>
        /// Returning true marks the press as handled, so the page is not popped.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // disable back button to prevent user to access to other app's elements.
            return true;
        }

        private void Goal_Clicked(object sender, EventArgs e)
        {
            _ = Task.Run(
                async () => await this.GoalContainer.FadeTo(0, 1500).ConfigureAwait(false));
            this.GoalContainer.IsVisible = false;

            this.ExperienceContainer.IsVisible = true;
            _ = Task.Run(
                async () => await this.ExperienceContainer.FadeTo(1, 1500).ConfigureAwait(false));
        }

        private void Experience_Clicked(object sender, EventArgs e)
        {
            _ = Task.Run(
                async () => await this.ExperienceContainer.FadeTo(0, 1500).ConfigureAwait(false));
            this.ExperienceContainer.IsVisible = false;

            this.UserDataContainer.IsVisible = true;
            // This button appears at once, without a fade, and only in the last section.
            this.NextStepButton.IsVisible = true;
            _ = Task.Run(
                async () => await this.UserDataContainer.FadeTo(1, 1500).ConfigureAwait(false));
        }
    }
}
