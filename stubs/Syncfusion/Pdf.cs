// Stand-in for Syncfusion PDF (Syncfusion.Pdf): the real package needs a paid licence key.
// Only the members TradeBookFragment calls. The pages record what is drawn on them; Save hands it
// to PdfPig, which writes the PDF file.
using System.Collections.Generic;
using System.IO;
using Syncfusion.Pdf.Graphics;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf
{
    public class PdfDocument
    {
        // A4 in points, the Syncfusion default page size.
        internal const float PageWidth = 595f;
        internal const float PageHeight = 842f;

        public PdfDocument()
        {
            PageSettings = new PdfPageSettings();
            Pages = new PdfPageCollection(this);
        }

        public PdfPageSettings PageSettings { get; private set; }
        public PdfPageCollection Pages { get; private set; }

        public void Save(Stream stream)
        {
            using (PdfDocumentBuilder builder = new PdfDocumentBuilder())
            {
                Dictionary<PdfFontFamily, PdfDocumentBuilder.AddedFont> fonts = new Dictionary<PdfFontFamily, PdfDocumentBuilder.AddedFont>();
                foreach (PdfPage page in Pages.Items)
                {
                    PdfPageBuilder pageBuilder = builder.AddPage(PageWidth, PageHeight);
                    page.Graphics.Render(builder, pageBuilder, fonts);
                }
                byte[] bytes = builder.Build();
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
        }

        /// <summary>
        /// This stub only empties the page list, whereas Syncfusion's Close releases the document's
        /// resources.
        /// </summary>
        public void Close()
        {
            Pages.Items.Clear();
        }
    }

    public class PdfPageSettings
    {
        public PdfPageSettings()
        {
            // Syncfusion's default page margin is 40 points on every side.
            Margins = new PdfMargins { All = 40 };
        }

        public PdfMargins Margins { get; private set; }
    }

    public class PdfMargins
    {
        internal float Left, Top, Right, Bottom;

        public float All
        {
            set { Left = Top = Right = Bottom = value; }
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument document;
        internal readonly List<PdfPage> Items = new List<PdfPage>();

        internal PdfPageCollection(PdfDocument doc)
        {
            document = doc;
        }

        public PdfPage Add()
        {
            PdfMargins m = document.PageSettings.Margins;
            PdfPage page = new PdfPage(document, new PdfGraphics(m.Left, m.Top,
                PdfDocument.PageWidth - m.Left - m.Right, PdfDocument.PageHeight - m.Top - m.Bottom, PdfDocument.PageHeight));
            Items.Add(page);
            return page;
        }
    }

    public class PdfPage
    {
        internal readonly PdfDocument Document;

        internal PdfPage(PdfDocument document, PdfGraphics graphics)
        {
            Document = document;
            Graphics = graphics;
        }

        public PdfGraphics Graphics { get; private set; }
    }
}
