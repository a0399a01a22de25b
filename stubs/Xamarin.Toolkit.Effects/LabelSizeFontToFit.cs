// Stand-in for Xamarin.Toolkit.Effects: the effect that fits a label's font to its size is drawn by
// the platform; here it is a plain routing effect with no renderer behind it.
using Xamarin.Forms;

namespace Xamarin.Toolkit.Effects
{
    public class LabelSizeFontToFit : RoutingEffect
    {
        public LabelSizeFontToFit() : base("Xamarin.Toolkit.Effects." + nameof(LabelSizeFontToFit))
        {
        }
    }
}
