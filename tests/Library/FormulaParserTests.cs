/*
 * Checks clsFormulaParser.EvaluationResult on minus signs inside and before brackets, very small
 * quotients and percent. A helper fails the test if the parser flags an error, then parses the
 * result text invariantly after turning any comma into a dot.
 */
using System.Globalization;
using System.Threading;
using TalnoVex;
using Xunit;

namespace WELTEVIA.Tests.Library
{
    public class FormulaParserTests
    {
        private static double Evaluate(string formula)
        {
            bool isError = false;
            string result = clsFormulaParser.EvaluationResult(formula, ref isError);
            Assert.False(isError, formula);
            // For example, "0,125" becomes 0.125, and exponent forms such as "1E-07" also parse.
            return double.Parse(result.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void NegativeResultsAfterAnOperatorAndExponentSizedValuesEvaluate()
        {
            Assert.Equal(-2, Evaluate("1+2-5"));
            Assert.Equal(-2, Evaluate("1+(2-5)"));
            Assert.Equal(4, Evaluate("1-(2-5)"));
            Assert.Equal(1e-7, Evaluate("0.000001/10"), 12);
            Assert.Equal(1 - 1e-7, Evaluate("1-0.000001/10"), 12);
        }

        [Fact]
        public void PercentWithADotReadsTheSameUnderACommaCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, yet "12.5%" must still read as 0.125,
            // giving 50.125.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(50.125, Evaluate("50+12.5%"), 9);
            }
            finally
            {
                // The thread's culture is restored so later tests are unaffected.
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
