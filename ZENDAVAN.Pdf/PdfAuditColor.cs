namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente un couleur sous format ARGB. Utilisé seulement pour les audits.
    /// </summary>
    public struct PdfAuditColor
    {
        /// <summary>
        /// A struct, so a default PdfAuditColor has all four channels at zero; each channel is a
        /// plain int with no range check.
        /// </summary>
        public int A { get; set; }
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
    }
}
