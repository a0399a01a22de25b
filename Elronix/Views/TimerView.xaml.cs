/*
 * Builds a content view bound to a TimerViewModel and fills in its time icon glyph.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Elronix.Services;
using Elronix.Data;

namespace Elronix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimerView : ContentView
    {
        public TimerView()
        {
            BindingContext = new TimerViewModel(Navigation);
            InitializeComponent();
            // TimeIcon is created by InitializeComponent, so this must run after it.
            TimeIcon.Text = IconFont.Time;
        }
    }
}
