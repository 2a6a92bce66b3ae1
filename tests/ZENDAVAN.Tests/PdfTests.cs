/*
 * Checks that PdfAuditReponseInfos.PonderationAffichee shows the weighting for question types 1
 * and 4 and a dash for type 2.
 */
using ZENDAVAN.Pdf;
using Xunit;

namespace ZENDAVAN.Tests
{
    public class PdfTests
    {
        [Theory]
        [InlineData(1, "3")]
        [InlineData(4, "3")]
        [InlineData(2, "-")]
        public void PonderationAffichee_shows_the_weighting_only_for_types_1_and_4(int typeQuestion, string shown)
        {
            var reponse = new PdfAuditReponseInfos { TypeQuestion = typeQuestion, Ponderation = "3" };

            Assert.Equal(shown, reponse.PonderationAffichee);
        }
    }
}
