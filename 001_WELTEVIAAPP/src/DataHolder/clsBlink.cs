/*
 * Pairs an Android foreground colour with a background colour; the constructor sets both.
 */
using System.Drawing;

namespace WELTEVIA.APP.DataHolder
{
	public class clsBlink
	{
		public clsBlink(Android.Graphics.Color f, Android.Graphics.Color b)
		{
			ForeColor = f;
			BackColor = b;
		}

		public Android.Graphics.Color BackColor { get; set; }
		public Android.Graphics.Color ForeColor { get; set; }
	}
}
