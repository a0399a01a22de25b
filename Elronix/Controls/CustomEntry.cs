/*
 * An Entry subclass that adds nothing, so it acts as Entry.
 */
using Xamarin.Forms;

namespace Elronix.Controls
{
	public class CustomEntry : Entry
	{
	}
}
