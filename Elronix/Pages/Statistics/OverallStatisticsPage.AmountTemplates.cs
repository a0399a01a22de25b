/*
 * Builds label templates that show an item's name above one of its amounts, with one template each
 * for exercises, series and load amounts, all produced by a shared factory that differs only in
 * the bound property path.
 */
using Elronix.Resources;
using Elronix.ViewModels.Statistics;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Statistics
{
    public partial class OverallStatisticsPage : ContentPage
    {
        /// <summary>
        /// Each read of these properties builds a new DataTemplate, since none is cached.
        /// </summary>
        private DataTemplate ExercisesAmountTemplate => CreateAmountTemplate("ExercisesAmount");

        private DataTemplate SeriesAmountTemplate => CreateAmountTemplate("SeriesAmount");

        private DataTemplate LoadAmountTemplate => CreateAmountTemplate("LoadAmount");

        private static DataTemplate CreateAmountTemplate(string amountPath)
        {
            // The lambda runs each time the template is instantiated, so every item gets its own
            // pair of labels.
            return new DataTemplate(() =>
            {
                // Zero spacing stacks the two labels vertically with no gap.
                var layout = new StackLayout { Spacing = 0 };

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold
                };
                // Paths resolve against the instantiated view's BindingContext, which must expose
                // Name.
                nameLabel.SetBinding(Label.TextProperty, "Name");
                layout.Children.Add(nameLabel);

                var amountLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    FontSize = 12
                };
                // For example, LoadAmountTemplate binds this label to LoadAmount.
                amountLabel.SetBinding(Label.TextProperty, amountPath);
                layout.Children.Add(amountLabel);

                return layout;
            });
        }
    }
}
