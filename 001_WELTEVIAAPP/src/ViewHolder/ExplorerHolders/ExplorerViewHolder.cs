/*
 * Caches the three text views and the icon of one inflated explorer row, so that ExplorerAdapter
 * looks them up by id only once per row.
 */
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace WELTEVIA.APP.ViewHolder.ExplorerHolders
{
	/// <summary>
	/// Derives from Java.Lang.Object because View.Tag in Xamarin.Android stores only Java objects.
	/// </summary>
	public class ExplorerViewHolder : Java.Lang.Object
	{
		public TextView txtExplorerDirName;
		public TextView txtExplorerDirItemCount;
		public TextView txtExplorerDirDate;
		public ImageView imgFileDir;

		public ExplorerViewHolder(View v)
		{
			txtExplorerDirName = v.FindViewById<TextView>(Resource.Id.txtExplorerDirName);
			txtExplorerDirItemCount = v.FindViewById<TextView>(Resource.Id.txtExplorerDirItemCount);
			txtExplorerDirDate = v.FindViewById<TextView>(Resource.Id.txtExplorerDirDate);
			imgFileDir = v.FindViewById<ImageView>(Resource.Id.imgFileDir);
		}
	}
}
