/*
 * Pairs a reading's number with its value, both kept as text.
 */
namespace ZENDAVAN.Pdf.Calculateur
{
    public class PdfReleveInfos
    {
        public string Numero { get; set; }
        public string Value { get; set; }
    }
}
