/*
 * Drives a statistics page where four buttons choose a time period: each tap passes the period to
 * the view model's command and then restyles the buttons so the chosen one is highlighted. The
 * view model, built with the page's navigation, is kept as the binding context, and InvokeCommand
 * reads it back from there. The All period hides both arrow labels, while the other periods show
 * them.
 */
using Elronix.Pages.Statistics;
using Elronix.ViewModels.Statistics;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.Data;

namespace Elronix.Pages.Statistics
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class OverallStatisticsPage : ContentPage
    {
        /// <summary>
        /// Hex strings are parsed by Color.FromHex on every restyle; the active shade is lighter
        /// than the normal one.
        /// </summary>
        private readonly string normalColor = "707070";
        private readonly string activeColor = "A8A8A8";
        private Button DayButton, MonthButton, YearButton, AllButton;
        private Label leftArrowButton, rightArrowButton;
        
        public OverallStatisticsPage()
        {
            InitializeComponent();
            BindingContext = new OverallStatisticViewModel(Navigation);
            // The page opens on the All period, so the arrow labels start hidden.
            SetButtonProperties(Period.All);
            leftArrowButton.Text = IconFont.Minus;
            rightArrowButton.Text = IconFont.Plus;
        }

        private void SetYear_event(object sender, EventArgs e)
        {
            InvokeCommand(Period.Year);
        }

        private void SetMonth_event(object sender, EventArgs e)
        {
            InvokeCommand(Period.Month);
        }

        private void SetDay_event(object sender, EventArgs e)
        {
            InvokeCommand(Period.Day);
        }

        private void SetAll_event(object sender, EventArgs e)
        {
            InvokeCommand(Period.All);
        }

        private void InvokeCommand(Period period)
        {
            OverallStatisticViewModel viewModel = BindingContext as OverallStatisticViewModel;
            // The buttons below are restyled even when CanExecute returns false.
            if (viewModel.SetPeriodUnitCommand.CanExecute(period))
            {
                viewModel.SetPeriodUnitCommand.Execute(period);
            }
            SetButtonProperties(period);
        }

        private void SetButtonProperties(Period period)
        {
            // Every button is first reset to the normal color so that only the matching case ends
            // up highlighted; for example, switching from Day to Month turns Day back to normal.
            DayButton.TextColor = Color.FromHex(normalColor);
            MonthButton.TextColor = Color.FromHex(normalColor);
            YearButton.TextColor = Color.FromHex(normalColor);
            AllButton.TextColor = Color.FromHex(normalColor);
            leftArrowButton.IsVisible = true;
            rightArrowButton.IsVisible = true;

            // A period matching no case leaves every button normal and both arrows visible.
            switch (period)
            {
                case Period.Day:
                    DayButton.TextColor = Color.FromHex(activeColor);
                    break;
                case Period.Month:
                    MonthButton.TextColor = Color.FromHex(activeColor);
                    break;
                case Period.Year:
                    YearButton.TextColor = Color.FromHex(activeColor);
                    break;
                case Period.All:
                    AllButton.TextColor = Color.FromHex(activeColor);
                    leftArrowButton.IsVisible = false;
                    rightArrowButton.IsVisible = false;
                    break;
            }
        }
    }
}
