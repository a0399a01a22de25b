/*
 * Xamarin.Forms page bound to a PremiumViewModel built with this page's Navigation; each time the
 * page appears, it runs the view model's initialize command if that command can execute.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.ViewModels.Premium;
using Elronix.Resources;

namespace Elronix.Pages.Premium
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class PremiumPage : ContentPage
  {
    public PremiumPage()
    {
      InitializeComponent();

      BindingContext = new PremiumViewModel(Navigation);
    }

    protected override void OnAppearing()
    {
      PremiumViewModel viewModel = BindingContext as PremiumViewModel;
      // The as-cast yields null when BindingContext holds another type, which skips initialization
      // instead of throwing; CanExecute lets the command refuse a run on repeat appearances.
      if (viewModel != null && viewModel.InitializeCommand.CanExecute(null))
      {
        viewModel.InitializeCommand.Execute(null);
      }

      base.OnAppearing();
    }
  }
}
