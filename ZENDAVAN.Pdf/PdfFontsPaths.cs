namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les differents chemins des polices de caractères.
    /// </summary>
    public class PdfFontsPaths
    {
        /// <summary>
        /// Both fields hold font file paths and default to null.
        /// </summary>
        public string Regular { get; set; }
        public string Wingding { get; set; }
    }
}
