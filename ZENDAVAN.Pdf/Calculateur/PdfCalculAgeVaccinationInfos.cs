/*
 * Gathers, as plain text, what one vaccination-age calculation report needs: veterinarian,
 * company, farm, hatchery and flock details, three result values, two logo paths and a list of
 * numbered readings. Every field is a string, so dates and counts are formatted before they are
 * assigned.
 */
using System.Collections.Generic;

namespace ZENDAVAN.Pdf.Calculateur
{
    public class PdfCalculAgeVaccinationInfos
    {
        public string Veterinaire { get; set; }
        public string Societe { get; set; }
        public string Date { get; set;}
        public string AgeSample { get; set; }
        public string BroilerType { get; set; }
        public string ElevageName { get; set; }
        public string CouvoirName { get; set; }
        public string AnalyseName { get; set; }
        public string Detail { get; set; }
        public string NumLot { get; set; }
        public string Batiment { get; set; }
        public string NbOiseaux { get; set; }
        public string Genetique { get; set; }
        public string DateEclosion { get; set; }
        public string Result25 { get; set; }
        public string Result75 { get; set; }
        public string ResultZoneFaible { get; set; }
        public string LogoSocietePath { get; set; }
        public string LogoVaccinPath { get; set; }

        /// <summary>
        /// Unlike the audit lists, this one has no initializer and stays null until a caller
        /// assigns it.
        /// </summary>
        public List<PdfReleveInfos> Releves { get; set; }
    }
}
