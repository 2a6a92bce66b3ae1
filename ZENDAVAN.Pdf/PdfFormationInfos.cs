/*
 * Carries what a training report needs: its identifier and date, farm, doctor, title, attendees
 * and content, plus the company block. IsSocieteBi goes with a second company name, address and
 * logo path, as in the audit report.
 */
using System;

namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'une formation.
    /// </summary>
    public class PdfFormationInfos
    {
        public Guid Id { get; set; }
        public DateTime DateAudit { get; set; }
        public string NomElevage { get; set; }
        public string Docteur { get; set; }
        public string Intitule { get; set; }
        public string Personnes { get; set; }
        public string Contenu { get; set; }
        public string NomSociete { get; set; }
        public string AdresseSociete { get; set; }
        public string PathImageSociete { get; set; }
        public bool IsSocieteBi { get; set; }
        public string NomSocieteBi { get; set; }
        public string AdresseSocieteBi { get; set; }
        public string PathImageSocieteBi { get; set; }
    }
}
