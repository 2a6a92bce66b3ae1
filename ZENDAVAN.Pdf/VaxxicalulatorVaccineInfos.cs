namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'un vaccin du vaxxicalculator.
    /// </summary>
    public class VaxxicalulatorVaccineInfos
    {
        /// <summary>
        /// All fields are strings, including the cost and application count, so no arithmetic
        /// happens on them here.
        /// </summary>
        public string Name { get; set; }
        public string IsInOvoKey { get; set; }
        public string Cost { get; set; }
        public string NbApplication { get; set; }
        public string LaborCost { get; set; }
        public string TotalCostWithLaborCost { get; set; }
    }
}
