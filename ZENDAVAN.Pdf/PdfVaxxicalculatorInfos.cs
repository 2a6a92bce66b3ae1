/*
 * Collects the data for one Vaxxicalculator PDF. Header fields cover currency, weight unit, user,
 * farm and image paths. Row lists compare the Vaxxitek program with a control program: parameter
 * and calculation rows share one row type, and each program has its own list of vaccines. Totals
 * and payback figures are text, while PayBackIsPositive gives the sign as a flag.
 */
using System;
using System.Collections.Generic;

namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations nécéssaires pour generer le PDF d'un Vaxxicalculator.
    /// </summary>
    public class PdfVaxxicalculatorInfos
    {
        public Guid Id { get; set; }

        public string PathImageZENDAVAN { get; set; }
        public string Currency { get; set; }
        public string CurrencySymbol { get; set; }
        public string WeightUnit { get; set; }
        public string UserName { get; set; }
        public string CreatedAt { get; set; }
        public string ComparativeVaccine { get; set; }
        public string ElevageName { get; set; }
        public string ElevageCp { get; set; }
        public string ElevageVille { get; set; }
        public string PathImageCover { get; set; }
        public string PathImageLogoZendavan { get; set; }

        public string WeeklyPlacement { get; set; }
        public string VaxxitekLaborCost { get; set; }
        public string ControlLaborCost { get; set; }

        /// <summary>
        /// Neither these lists nor the two below have initializers, so each stays null until it is
        /// assigned.
        /// </summary>
        public List<VaxxicalulatorCalculationInfos> VaxxicalulatorParameterInfosList { get; set; }
        public List<VaxxicalulatorCalculationInfos> VaxxicalulatorCalculationsInfosList { get; set; }
        public List<VaxxicalulatorVaccineInfos> VaxxicalulatorVaxxitekVaccineInfos { get; set; }
        public List<VaxxicalulatorVaccineInfos> VaxxicalulatorControlVaccineInfos { get; set; }

        public string VaxxitekProgramTotalVaccineCost { get; set; }
        public string VaxxitekProgramTotalCost { get; set; }

        public string ControlProgramTotalVaccineCost { get; set; }
        public string ControlProgramTotalCost { get; set; }

        public string WeeklyPayback { get; set; }
        public string YearlyPayback { get; set; }

        public string Result_Payback { get; set; }

        /// <summary>
        /// Gives the payback's sign as a boolean. Nothing here checks that it matches the payback
        /// strings.
        /// </summary>
        public bool PayBackIsPositive { get; set; }
    }
}
