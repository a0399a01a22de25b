/*
 * A bare View holding only an AdvId string, with no behavior here.
 */
using Xamarin.Forms;

namespace Elronix.Controls
{
	public class AdMobControl : View
	{
		public string AdvId { get; set; }
	}
}
