/*
 * Groups the responses of one audit sub-theme with its comment and three optional averages.
 * Reponses starts empty, so responses can be added directly.
 */
using System;
using System.Collections.Generic;

namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'un sous theme d'un audit.
    /// </summary>
    public class PdfAuditSousThemeInfos
    {
        public Guid Id { get; set; }
        public string Nom { get; set; }
        public double? Moyenne { get; set; }
        public double? MoyenneGenerale { get; set; }
        public double? MoyenneOld { get; set; }
        public string Commentaire { get; set; }

        public List<PdfAuditReponseInfos> Reponses { get; set; } = new List<PdfAuditReponseInfos>();
    }
}
