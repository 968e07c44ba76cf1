// Stand-in for Syncfusion PDF (Syncfusion.Pdf.Graphics): the real package needs a paid licence key.
// Only the members TradeBookFragment calls. PdfGraphics keeps each drawing call and replays it on
// a PdfPig page when the document is saved.
using System;
using System.Collections.Generic;
using System.Text;
using Syncfusion.Drawing;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf.Graphics
{
    public enum PdfFontFamily
    {
        TimesRoman
    }

    public enum PdfLineCap
    {
        Square
    }

    public abstract class PdfFont
    {
        internal PdfFont(PdfFontFamily family, float size)
        {
            Family = family;
            Size = size;
        }

        internal PdfFontFamily Family { get; private set; }
        internal float Size { get; private set; }
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily fontFamily, float size) : base(fontFamily, size)
        {
        }

        public PdfStandardFont(PdfStandardFont prototype, float size) : base(prototype.Family, size)
        {
        }
    }

    public struct PdfColor
    {
        internal readonly byte R, G, B, A;

        public PdfColor(byte red, byte green, byte blue) : this(255, red, green, blue)
        {
        }

        internal PdfColor(byte alpha, byte red, byte green, byte blue)
        {
            A = alpha;
            R = red;
            G = green;
            B = blue;
        }
    }

    public abstract class PdfBrush
    {
        internal abstract PdfColor BrushColor { get; }
    }

    public class PdfSolidBrush : PdfBrush
    {
        private readonly PdfColor color;

        public PdfSolidBrush(PdfColor color)
        {
            this.color = color;
        }

        internal override PdfColor BrushColor { get { return color; } }
    }

    public static class PdfBrushes
    {
        public static PdfBrush DarkGray { get { return new PdfSolidBrush(new PdfColor(169, 169, 169)); } }
        public static PdfBrush Transparent { get { return new PdfSolidBrush(new PdfColor(0, 255, 255, 255)); } }
        public static PdfBrush White { get { return new PdfSolidBrush(new PdfColor(255, 255, 255)); } }
    }

    public class PdfPen
    {
        public PdfPen(PdfBrush brush, float width)
        {
            Brush = brush;
            Width = width;
        }

        internal PdfBrush Brush { get; private set; }
        internal float Width { get; private set; }
        /// <summary>
        /// Kept here but never read when drawing, so outlines get the PDF default line cap, whereas
        /// Syncfusion draws with the pen's line cap.
        /// </summary>
        public PdfLineCap LineCap { get; set; }
    }

    public class PdfLayoutResult
    {
        internal PdfLayoutResult(RectangleF bounds)
        {
            Bounds = bounds;
        }

        public RectangleF Bounds { get; private set; }
    }

    public class PdfGraphics
    {
        private readonly float left, top, pageHeight;
        private readonly List<Action<PdfDocumentBuilder, PdfPageBuilder, Dictionary<PdfFontFamily, PdfDocumentBuilder.AddedFont>>> operations =
            new List<Action<PdfDocumentBuilder, PdfPageBuilder, Dictionary<PdfFontFamily, PdfDocumentBuilder.AddedFont>>>();

        internal PdfGraphics(float left, float top, float width, float height, float pageHeight)
        {
            this.left = left;
            this.top = top;
            this.pageHeight = pageHeight;
            ClientSize = new SizeF(width, height);
        }

        public SizeF ClientSize { get; private set; }

        public void DrawRectangle(PdfBrush brush, RectangleF rectangle)
        {
            PdfColor c = brush.BrushColor;
            if (c.A == 0) return;
            operations.Add((doc, page, fonts) =>
            {
                page.SetTextAndFillColor(c.R, c.G, c.B);
                page.SetStrokeColor(c.R, c.G, c.B);
                page.DrawRectangle(ToPdf(rectangle.X, rectangle.Bottom), rectangle.Width, rectangle.Height, 0, true);
                page.ResetColor();
            });
        }

        internal void DrawRectangle(PdfPen pen, RectangleF rectangle)
        {
            PdfColor c = pen.Brush.BrushColor;
            if (c.A == 0) return;
            operations.Add((doc, page, fonts) =>
            {
                page.SetStrokeColor(c.R, c.G, c.B);
                page.DrawRectangle(ToPdf(rectangle.X, rectangle.Bottom), rectangle.Width, rectangle.Height, pen.Width, false);
                page.ResetColor();
            });
        }

        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point)
        {
            PdfColor c = brush.BrushColor;
            if (c.A == 0 || string.IsNullOrEmpty(s)) return;
            string text = ToWinAnsi(s);
            operations.Add((doc, page, fonts) =>
            {
                PdfDocumentBuilder.AddedFont added;
                if (!fonts.TryGetValue(font.Family, out added))
                {
                    added = doc.AddStandard14Font(Standard14Font.TimesRoman);
                    fonts[font.Family] = added;
                }
                page.SetTextAndFillColor(c.R, c.G, c.B);
                // The point is the top-left of the text; PdfPig wants the baseline.
                page.AddText(text, font.Size, ToPdf(point.X, point.Y + font.Size * 0.8f), added);
                page.ResetColor();
            });
        }

        internal void Render(PdfDocumentBuilder doc, PdfPageBuilder page, Dictionary<PdfFontFamily, PdfDocumentBuilder.AddedFont> fonts)
        {
            foreach (var op in operations)
            {
                op(doc, page, fonts);
            }
        }

        private PdfPoint ToPdf(float x, float y)
        {
            return new PdfPoint(left + x, pageHeight - (top + y));
        }

        // The standard fonts hold Latin-1 letters only.
        private static string ToWinAnsi(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char ch in s)
            {
                sb.Append(ch < ' ' ? ' ' : (ch > '\u00ff' ? '?' : ch));
            }
            return sb.ToString();
        }
    }
}
