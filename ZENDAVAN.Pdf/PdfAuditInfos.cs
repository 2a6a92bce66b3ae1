/*
 * Holds the top level of an audit report: its identity and date, the optional previous audit, and
 * farm, auditor and company details. Below it, themes hold sub-themes, which hold responses.
 * Signature and logo images are given as paths, not as image data.
 */
using System;
using System.Collections.Generic;

namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'un rapport d'audit.
    /// </summary>
    public class PdfAuditInfos
    {
        public Guid Id { get; set; }
        /// <summary>
        /// PreviousId and PreviousDate are nullable, so an audit with no earlier one leaves both
        /// null.
        /// </summary>
        public Guid? PreviousId { get; set; }
        public DateTime DateAudit { get; set; }
        public DateTime? PreviousDate { get; set; }
        public int EspeceId { get; set; }
        public string PersonnesPresentes { get; set; }
        public string Conclusion { get; set; }
        public double? Moyenne { get; set; }

        public string NomElevage { get; set; }
        public string AdresseElevage { get; set; }
        public string VilleElevage { get; set; }
        public string TelElevage { get; set; }
        public string EmailElevage { get; set; }
        public string NomAuditeur { get; set; }
        public string TelAuditeur { get; set; }
        public string EmailAuditeur { get; set; }
        public string PathSignatureAuditeur { get; set; }
        public string NomSociete { get; set; }
        public string AdresseSociete { get; set; }
        public string PathImageSociete { get; set; }
        /// <summary>
        /// Goes with the NomSocieteBi, AdresseSocieteBi and PathImageSocieteBi fields below;
        /// nothing here makes them required when it is true.
        /// </summary>
        public bool IsSocieteBi { get; set; }
        public string NomSocieteBi { get; set; }
        public string AdresseSocieteBi { get; set; }
        public string PathImageSocieteBi { get; set; }
        public string PathImageEspece { get; set; }

        /// <summary>
        /// Starts as an empty list, so themes can be added without a null check.
        /// </summary>
        public List<PdfAuditThemeInfos> Themes { get; set; } = new List<PdfAuditThemeInfos>();
    }
}
