/*
 * Feeds ExplorerItem rows to an Android list view. ExplorerRow layouts are reused through an
 * ExplorerViewHolder kept in each row's Tag. GetView fills a row's icon, name, data and date text
 * from the item at that position. The list passed in is held by reference, so changes made to it
 * later show up here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Android.Views;
using Android.Content;
using WELTEVIA.APP.ViewHolder.ExplorerHolders;

namespace WELTEVIA.APP.ViewHolder.ExplorerHolders
{
	class ExplorerAdapter : BaseAdapter<ExplorerItem>
	{
		LayoutInflater l_Inflater;
		private Context mContext;

		List<ExplorerItem> lstItems;
		/// <summary>
		/// Indexed by ExplorerItem.ImgIndex, so only 0, 1 and 2 pick an icon: the directory,
		/// document and PDF drawables, in that order.
		/// </summary>
		int[] imgid = { Resource.Drawable.dir_icon, Resource.Drawable.doc_icon, Resource.Drawable.pdf_icon };
		
		public ExplorerAdapter(Context cont, List<ExplorerItem> objects)
		{
			mContext = cont;
			lstItems = objects;
			l_Inflater = LayoutInflater.From(mContext);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ExplorerViewHolder viewHolder = null;

			// A recycled row already carries its holder in Tag, so view lookups by id happen only
			// when a row is first inflated.
			if (convertView == null)
			{
				// inflate the item layout
				convertView = l_Inflater.Inflate(Resource.Layout.ExplorerRow, parent, false);

				// initialize the view holder
				viewHolder = new ExplorerViewHolder(convertView);
				convertView.Tag = viewHolder;
			}
			else
			{
				viewHolder = (ExplorerViewHolder)convertView.Tag;
			}

			// set the item text
			ExplorerItem row = lstItems[position];

			if (row != null)
			{
				viewHolder.imgFileDir.SetImageResource(imgid[row.ImgIndex]);

				if (viewHolder.txtExplorerDirName != null)
				{
					viewHolder.txtExplorerDirName.Text = row.Name;
				}
				if (viewHolder.txtExplorerDirItemCount != null)
				{
					viewHolder.txtExplorerDirItemCount.Text = row.Data;
				}
				if (viewHolder.txtExplorerDirDate != null)
				{
					viewHolder.txtExplorerDirDate.Text = row.DateModified;
				}
			}
			return convertView;
		}

		public override ExplorerItem this[int position]
		{
			get
			{
				// Returns null instead of throwing when the list is missing or position is past
				// the end.
				if (lstItems == null || position >= lstItems.Count)
				{
					return null;
				}
				return lstItems[position];
			}
		}

		public override int Count
		{
			get { return lstItems.Count; }
		}

		public override long GetItemId(int position)
		{
			return Convert.ToInt64(position);
		}
	}
}
