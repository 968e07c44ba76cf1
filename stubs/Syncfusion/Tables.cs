// Stand-in for Syncfusion PDF (Syncfusion.Pdf.Tables): the real package needs a paid licence key.
// Only the members TradeBookFragment calls. The light table takes its columns from the public
// properties of the data source's items and draws one line per item, going on to new pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf.Tables
{
    public class PdfLightTable
    {
        private object dataSource;
        private List<object> rows = new List<object>();
        private PropertyInfo[] properties = new PropertyInfo[0];

        public PdfLightTable()
        {
            Style = new PdfLightTableStyle();
            Columns = new PdfColumnCollection();
        }

        public PdfLightTableStyle Style { get; private set; }
        public PdfColumnCollection Columns { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // A DataTable source gives no rows and no columns in this stub, because a
                // DataTable is not an IEnumerable of items, while Syncfusion's light table takes
                // its columns and rows from a DataTable's columns and rows.
                rows = value is IEnumerable items ? items.Cast<object>().ToList() : new List<object>();
                Type itemType = value?.GetType().GetInterfaces()
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    .Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? rows.FirstOrDefault()?.GetType();
                properties = itemType == null ? new PropertyInfo[0] : itemType.GetProperties();
                Columns.Items.Clear();
                foreach (PropertyInfo p in properties)
                {
                    Columns.Items.Add(new PdfColumn(p.Name));
                }
            }
        }

        public PdfLayoutResult Draw(PdfPage page, RectangleF bounds)
        {
            PdfFont font = Style.DefaultStyle.Font ?? new PdfStandardFont(PdfFontFamily.TimesRoman, 8f);
            PdfPen pen = Style.DefaultStyle.BorderPen;
            PdfBrush textBrush = new PdfSolidBrush(new PdfColor(0, 0, 0));
            int n = Columns.Count;
            float spacing = Style.CellSpacing;
            float[] widths = Columns.Items.Select(c => c.Width).ToArray();
            float room = bounds.Width - spacing * Math.Max(0, n - 1);
            float sum = widths.Sum();
            for (int i = 0; i < n; i++)
            {
                // Columns wider than the bounds together are narrowed in proportion.
                if (sum <= 0) widths[i] = room / n;
                else if (sum > room) widths[i] = widths[i] * room / sum;
            }
            float rowHeight = font.Size * 1.4f + 2f;
            float y = bounds.Y;
            float startY = y;
            float limit = Math.Min(bounds.Bottom, page.Graphics.ClientSize.Height);
            foreach (object row in rows)
            {
                if (y + rowHeight > limit && y > startY)
                {
                    page = page.Document.Pages.Add();
                    y = startY = 0;
                    limit = page.Graphics.ClientSize.Height;
                }
                float x = bounds.X;
                for (int i = 0; i < n; i++)
                {
                    string text = Convert.ToString(properties[i].GetValue(row, null));
                    if (pen != null)
                    {
                        page.Graphics.DrawRectangle(pen, new RectangleF(new PointF(x, y), new SizeF(widths[i], rowHeight)));
                    }
                    // Each cell's text is drawn on one line at a fixed row height, neither wrapped
                    // nor clipped to its column, unlike Syncfusion, which wraps cell text and
                    // grows the row to fit.
                    page.Graphics.DrawString(text, font, textBrush, new PointF(x + 1, y + 1));
                    x += widths[i] + spacing;
                }
                y += rowHeight;
            }
            return new PdfLayoutResult(new RectangleF(new PointF(bounds.X, startY), new SizeF(bounds.Width, y - startY)));
        }
    }

    public class PdfLightTableStyle
    {
        public PdfLightTableStyle()
        {
            DefaultStyle = new PdfCellStyle();
        }

        public PdfCellStyle DefaultStyle { get; private set; }
        public float CellSpacing { get; set; }
    }

    public class PdfCellStyle
    {
        public PdfPen BorderPen { get; set; }
        public PdfFont Font { get; set; }
    }

    public class PdfColumnCollection
    {
        internal readonly List<PdfColumn> Items = new List<PdfColumn>();

        public int Count { get { return Items.Count; } }

        public PdfColumn this[int index] { get { return Items[index]; } }
    }

    public class PdfColumn
    {
        internal PdfColumn(string name)
        {
            ColumnName = name;
        }

        public string ColumnName { get; private set; }
        public float Width { get; set; }
    }
}
