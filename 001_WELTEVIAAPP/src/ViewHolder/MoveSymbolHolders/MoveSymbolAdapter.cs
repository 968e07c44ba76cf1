using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Android.Views;
using Android.Content;

namespace WELTEVIA.APP.ViewHolder.MoveSymbolHolders
{
	/// <summary>
	/// Single-choice list shared by the move symbol and move column dialogs. At most one item is
	/// checked; the Up and Down buttons of the dialog move that item one row.
	/// </summary>
	public class MoveSymbolAdapter : BaseAdapter<MoveSymbolItem>
	{
		LayoutInflater l_Inflater;
		private Context mContext;

		List<MoveSymbolItem> lstItems;
		ListView lstParent;

		public MoveSymbolAdapter(Context cont, List<MoveSymbolItem> objects)
		{
			mContext = cont;
			lstItems = objects;
			l_Inflater = LayoutInflater.From(mContext);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			RadioButton rdoMoveSymbol;
			// Tapping a row of the list chooses it.
			if (parent is ListView lstView && lstView != lstParent)
			{
				lstParent = lstView;
				lstParent.ItemClick += (s, e) => CheckItem(e.Position);
			}
			if (convertView == null)
			{
				convertView = l_Inflater.Inflate(Resource.Layout.move_symbol_row_layout, parent, false);
				rdoMoveSymbol = convertView.FindViewById<RadioButton>(Resource.Id.rdoMoveSymbol);
				// Tapping the radio button chooses its row too; the position is read from the tag
				// at tap time, since recycled rows change position.
				rdoMoveSymbol.Click += (s, e) => CheckItem(Convert.ToInt32(rdoMoveSymbol.Tag));
			}
			else
			{
				rdoMoveSymbol = convertView.FindViewById<RadioButton>(Resource.Id.rdoMoveSymbol);
			}
			rdoMoveSymbol.Tag = position;
			rdoMoveSymbol.Checked = lstItems[position].IsChecked;
			convertView.FindViewById<TextView>(Resource.Id.tvMoveSymbol).Text = lstItems[position].Symbol;
			return convertView;
		}

		private void CheckItem(int position)
		{
			for (int i = 0; i < lstItems.Count; i++)
			{
				lstItems[i].IsChecked = (i == position);
			}
			NotifyDataSetChanged();
		}

		/// <summary>
		/// The chosen item's name, or "" when nothing is chosen.
		/// </summary>
		public string GetCheckedSymbol()
		{
			MoveSymbolItem item = lstItems.FirstOrDefault(c => c.IsChecked);
			return item == null ? "" : item.Symbol;
		}

		/// <summary>
		/// Swaps the chosen item at index with the one above it, which the caller names as other.
		/// </summary>
		public void MoveUp(string sel, string other, int index)
		{
			Swap(index, index - 1);
		}

		/// <summary>
		/// Swaps the chosen item at index with the one below it, which the caller names as other.
		/// </summary>
		public void MoveDown(string sel, string other, int index)
		{
			Swap(index, index + 1);
		}

		private void Swap(int index, int newIndex)
		{
			MoveSymbolItem item = lstItems[index];
			lstItems[index] = lstItems[newIndex];
			lstItems[newIndex] = item;
			NotifyDataSetChanged();
		}

		public override MoveSymbolItem this[int position]
		{
			get
			{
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
