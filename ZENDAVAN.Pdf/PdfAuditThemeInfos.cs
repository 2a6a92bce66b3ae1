/*
 * Describes one audit theme: its colour as ARGB parts and as a hex string, an optional average, a
 * graph image path, and its sub-themes, which start as an empty list.
 */
using System;
using System.Collections.Generic;

namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'un thème d'un audit.
    /// </summary>
    public class PdfAuditThemeInfos
    {
        public Guid Id { get; set; }
        public string Nom { get; set; }
        public PdfAuditColor Couleur { get; set; }
        public string HexCouleur { get; set; }
        public double? Moyenne { get; set; }
        public string GraphImagePath { get; set; }

        public List<PdfAuditSousThemeInfos> SousThemes { get; set; } = new List<PdfAuditSousThemeInfos>();
    }
}
