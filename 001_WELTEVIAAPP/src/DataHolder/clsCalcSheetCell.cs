/*
 * Settings for one sheet cell: Row and Col start at -1, Round at 0, the formula empty, and both
 * System.Drawing colours Color.Empty.
 */
using System.Drawing;

namespace WELTEVIA.APP.DataHolder
{
	public class clsCalcSheetCell
	{
		public short Round = 0;
		public short Row = -1;
		public short Col = -1;
		public string Formula = "";
		public Color CellForeColor = Color.Empty;
		public Color CellBackColor = Color.Empty;
	}
}
