namespace Elronix.Pages.History
{
    using Elronix.BusinessLogic.Users;
    using Elronix.BusinessLogic.Workouts;
    using Elronix.DataManager.Models;
    using Elronix.Utilities;
    using Microsoft.AppCenter.Analytics;


    using Xamarin.CommunityToolkit.UI.Views;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Add Completed Workout Page.
    /// </summary>
#pragma warning disable SA1124 // Do not use regions
#pragma warning disable RCS1213 // Remove unused member declaration.
#pragma warning disable RCS1220 // Use pattern matching instead of combination of 'is' operator and cast operator.

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCompletedWorkoutPage : ContentPage
    {
    }

#pragma warning restore SA1124 // Do not use regions
#pragma warning restore RCS1213 // Remove unused member declaration.
#pragma warning restore RCS1220 // Use pattern matching instead of combination of 'is' operator and cast operator.
}
