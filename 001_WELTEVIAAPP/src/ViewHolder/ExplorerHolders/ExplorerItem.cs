/*
 * Holds one file explorer entry's display strings, path and icon index, and sorts entries by
 * modification time.
 */
using System;
using System.Collections.Generic;

namespace WELTEVIA.APP.ViewHolder.ExplorerHolders
{
	public class ExplorerItem
	{
		public string Name;
		public string Data ;
		public string DateModified;
		public string Path;
		public string Image;
		public int ImgIndex;

		public ExplorerItem(string n, string d, string dt, string p, string img, int imgInd)
		{
			Name = n;
			Data = d;
			DateModified = dt;
			Path = p;
			Image = img;
			ImgIndex = imgInd;
		}
	}

	/// <summary>
	/// Orders newest first: y is compared against x, so an item modified later comes first.
	/// DateModified must be text that Convert.ToDateTime can parse.
	/// </summary>
	public class ExplorerItemSort : IComparer<ExplorerItem>
	{
		public int Compare(ExplorerItem x, ExplorerItem y)
		{
			return Convert.ToDateTime(y.DateModified).CompareTo(Convert.ToDateTime(x.DateModified));
		}
	}
}
