using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SolneRix
{
    /// <summary>
    /// Scrive a piè di ogni pagina del PDF dei risultati il numero di pagina.
    /// </summary>
    public class PDFFooter : PdfPageEventHelper
    {
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            Phrase piede = new Phrase("Pagina " + writer.PageNumber, FontFactory.GetFont("Arial", 8f, Font.NORMAL));
            ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_CENTER, piede, (document.Left + document.Right) / 2, document.Bottom - 20, 0);
        }
    }
}
