/*
 * Describes one answered audit question: its text, advice, type, weighting, score, answer,
 * comment, chosen options and photo paths. The two lists start empty, and PonderationAffichee
 * derives the weighting to show from TypeQuestion.
 */
using System;
using System.Collections.Generic;

namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'une réponse à une question d'audit, pour le rapport d'audit.
    /// </summary>
    public class PdfAuditReponseInfos
    {
        public Guid Id { get; set; }
        public string TxtQuestion { get; set; }
        public string Conseil { get; set; }
        public int TypeQuestion { get; set; }
        public string Ponderation { get; set; }
        public int Note { get; set; }
        public string TxtReponse { get; set; }
        public string Commentaire { get; set; }
        public List<string> Choix { get; set; } = new List<string>();
        public List<string> PhotosPaths { get; set; } = new List<string>();

        public string TypeCalcul { get; set; }
        public bool LastChoixAutre { get; set; }

        /// <summary>
        /// Returns Ponderation unchanged only when TypeQuestion is 1 or 4, otherwise the text "-".
        /// For example, TypeQuestion 2 gives "-" even if Ponderation is set, and type 1 with a null
        /// Ponderation gives null.
        /// </summary>
        public string PonderationAffichee
        {
            get
            {
                if (this.TypeQuestion == 1 || this.TypeQuestion == 4)
                {
                    return this.Ponderation;
                }

                return "-";
            }
        }
    }
}
