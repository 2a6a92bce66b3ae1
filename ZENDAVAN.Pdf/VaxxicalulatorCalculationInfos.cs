/*
 * Holds one comparison row: a key, Vaxxitek, control and variance values as text, the same two
 * values as doubles that default to 0, a graph image path and a pattern string.
 */
namespace ZENDAVAN.Pdf
{
    /// <summary>
    /// Représente les informations d'un calcul de vaxxicalculator.
    /// </summary>
    public class VaxxicalulatorCalculationInfos
    {
        public string KeyName { get; set; }
        public string VaxxitekValue { get; set; }
        public string ControlValue { get; set; }
        public string VarianceValue { get; set; }
        public string GraphImagePath { get; set; }
        public double VaxxitekNumericValue { get; set; }
        public double ControlNumericValue { get; set; }
        public string Pattern { get; set; }
    }
}
