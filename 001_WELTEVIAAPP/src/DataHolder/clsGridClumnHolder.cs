/*
 * Plain record of a grid column's name, width, position and visibility.
 */
using System;

namespace WELTEVIA.APP.DataHolder
{
	public class clsGridClumnHolder
	{
		public string Name { get; set; }
		public int Width { get; set; }
		public int Index { get; set; }
		public bool Visible { get; set; }
	}
}
