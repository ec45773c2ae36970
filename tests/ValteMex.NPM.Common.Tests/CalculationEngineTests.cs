using System.Collections.Generic;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    public class CalculationEngineTests
    {
        [Fact]
        public void EvaluatesAFormulaWithItsParameters()
        {
            var values = new Dictionary<string, object> { { "ifInOctets", 2048 }, { "ifSpeed", 1000 } };
            string result = new CalculationEngine().Evaluate("({ifInOctets} * 8) / {ifSpeed} + 1.5", name => values[name]);
            Assert.Equal("17.884", result);
        }
    }
}
