/*
 * Tests CalculationEngine's formula evaluator, which returns its result, or an error message, as a
 * string rather than throwing. Parameters in braces or in the ${...} form are resolved by a
 * callback, operators follow the usual precedence, and ^ groups from the right. Named functions,
 * unit conversions and regex parsing are covered, along with column functions, which
 * ParseColumnFunctions turns into numbers before Evaluate runs. The Evaluate helper resolves every
 * parameter from one fixed dictionary.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    public class CalculationEngineTests
    {
        /// <summary>
        /// Both ifSpeed and ${ifSpeed} are keys because the ${...} form keeps its full text as the
        /// name; in|out shows names may contain a bar, status feeds parse, and label is a
        /// non-numeric value that must produce an error.
        /// </summary>
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>
        {
            { "ifInOctets", 2048 }, { "ifSpeed", 1000 }, { "${ifSpeed}", 1000 }, { "temp", 25 },
            { "status", "Temperature: 42 C" }, { "label", "n/a" }, { "in|out", 3 },
        };

        private static string Evaluate(string formula)
        {
            // An unknown name makes the dictionary indexer throw KeyNotFoundException, so formulas
            // here may only use these keys.
            return new CalculationEngine().Evaluate(formula, name => values[name]);
        }

        [Fact]
        public void EvaluatesAFormulaWithItsParameters()
        {
            // 2048 * 8 = 16384, / 1000 = 16.384, + 1.5 = 17.884.
            Assert.Equal("17.884", Evaluate("({ifInOctets} * 8) / {ifSpeed} + 1.5"));
            Assert.Equal("6", Evaluate("{in|out} * 2"));
        }

        [Theory]
        [InlineData("2+3*4", "14")]
        [InlineData("(2+3)*4", "20")]
        [InlineData("10-4-3", "3")]
        [InlineData("8/4/2", "1")]
        [InlineData("2^3^2", "512")]
        [InlineData("2*3^2", "18")]
        [InlineData("-2^2", "-4")]
        [InlineData("2*-3+1", "-5")]
        [InlineData("(1.5)-(-0.5)", "2")]
        [InlineData("1.5e+3", "1500")]
        [InlineData("2.5e-2*4", "0.1")]
        [InlineData("${ifSpeed} / 4", "250")]
        public void OperatorsFollowTheirPrecedence(string formula, string expected)
        {
            // 10-4-3 = 3 and 8/4/2 = 1 group from the left; 2^3^2 = 2^9 = 512 groups from the
            // right; -2^2 = -4 applies the power before the sign; 1.5e+3 reads as 1500.
            Assert.Equal(expected, Evaluate(formula));
        }

        [Theory]
        [InlineData("sqrt(16)", "4")]
        [InlineData("CtoF({temp})", "77")]
        [InlineData("FtoC(212)", "100")]
        [InlineData("XtoKilo(2048)", "2")]
        [InlineData("XtoMega(3145728)", "3")]
        [InlineData("XtoGiga(1073741824)", "1")]
        [InlineData("XtoTera(2199023255552)", "2")]
        [InlineData("KilotoMega(2048)", "2")]
        [InlineData("KilotoGiga(1048576)", "1")]
        [InlineData("KilotoTera(1073741824)", "1")]
        [InlineData("MegatoKilo(2)", "2048")]
        [InlineData("MegatoGiga(2048)", "2")]
        [InlineData("MegatoTera(1048576)", "1")]
        [InlineData("GigatoKilo(1)", "1048576")]
        [InlineData("GigatoMega(2)", "2048")]
        [InlineData("GigatoTera(3072)", "3")]
        [InlineData("TeratoKilo(1)", "1073741824")]
        [InlineData("TeratoMega(1)", "1048576")]
        [InlineData("TeratoGiga(2)", "2048")]
        [InlineData("2 * sqrt(9) + 1", "7")]
        public void FunctionsAndUnitConversions(string formula, string expected)
        {
            // The unit conversions step by 1024, so XtoKilo(2048) = 2 and TeratoKilo(1) = 1024^3;
            // CtoF(25) = 77 and FtoC(212) = 100.
            Assert.Equal(expected, Evaluate(formula));
        }

        [Theory]
        [InlineData("avg(1, 2, 6)", "3")]
        [InlineData("sum({ifSpeed}, 24)", "1024")]
        [InlineData("min(5, -2, 7)", "-2")]
        [InlineData("max(5, -2, 7)", "7")]
        [InlineData("MAX(5, 9)", "9")]
        [InlineData("truncate(3.14159, 2)", "3.14")]
        [InlineData("truncate(2.567, 2)", "2.56")]
        [InlineData("truncate(7.9)", "7")]
        [InlineData("avg(20, min(5, 10), 100) * 3", "125")]
        [InlineData("sum(2*3, 4)", "10")]
        public void MultiValueFunctions(string formula, string expected)
        {
            // Names are matched without regard to case (MAX); truncate cuts rather than rounds, so
            // 2.567 gives 2.56, and with no digit count it keeps the whole part. Nested: min(5,10)
            // = 5, avg(20,5,100) = 125/3, times 3 = 125.
            Assert.Equal(expected, Evaluate(formula));
        }

        [Theory]
        [InlineData(@"parse(Temperature: (?<result>\d+), {status})", "42")]
        [InlineData(@"parse(\d+, {status}) * 2", "84")]
        [InlineData(@"parse('(?<result>\d+)', '7')", "7")]
        public void ParseTakesTheNumberOutOfAText(string formula, string expected)
        {
            // The named group result is taken when present, otherwise the whole match: \d+ on the
            // status text finds 42, doubled to 84; both arguments may be quoted.
            Assert.Equal(expected, Evaluate(formula));
        }

        [Fact]
        public void ExtractsBothFormsOfParameterNames()
        {
            // Names come back in the order they appear, with spaces inside the braces trimmed and
            // a hyphen kept.
            Assert.Equal(new[] { "${ifSpeed}", "ifSpeed", "ifInOctets", "a-b" },
                new CalculationEngine().ExtractParamaterNames("${ifSpeed} + { ifInOctets } * {a-b}"));
        }

        [Fact]
        public void ColumnFunctionsAggregateATableOfResults()
        {
            var results = new Dictionary<string, Dictionary<string, string>>
            {
                { "1.3.6.1.2.1.2.2.1.5", new Dictionary<string, string> { { "1", "10" }, { "2", "30" }, { "3", "down" } } },
            };
            var engine = new CalculationEngine();

            // The column is found by the OID in braces; "down" is not a number and is skipped, so
            // the average is (10 + 30) / 2 = 20, written back into the text.
            Assert.Equal("20 * 2", engine.ParseColumnFunctions("columnavg({1.3.6.1.2.1.2.2.1.5}) * 2", results));
            // 40 - 30 + 10 = 20.
            Assert.Equal("20", engine.Evaluate(engine.ParseColumnFunctions(
                "columnsum({1.3.6.1.2.1.2.2.1.5}) - columnmax({1.3.6.1.2.1.2.2.1.5}) + columnmin({1.3.6.1.2.1.2.2.1.5})", results)));
            // A column missing from the results leaves its call untouched, as does a formula with
            // no column function.
            Assert.Equal("columnavg({9.9})", engine.ParseColumnFunctions("columnavg({9.9})", results));
            Assert.Equal("1 + 1", engine.ParseColumnFunctions("1 + 1", results));
            // An unbalanced column call is left in place, and Evaluate then reports the
            // parentheses.
            Assert.Equal("Parentheses are not balanced.", engine.Evaluate(engine.ParseColumnFunctions("columnavg({1.3.6.1.2.1.2.2.1.5} * 2", results)));
        }

        [Theory]
        [InlineData("(2+3", "Parentheses are not balanced.")]
        [InlineData("sqrt(2))", "Parentheses are not balanced.")]
        [InlineData("(1)) + sum((2)", "Parentheses are not balanced.")]
        [InlineData("2*", "The expression cannot be evaluated: operators and operands do not match.")]
        [InlineData("abc", "The expression cannot be evaluated: operators and operands do not match.")]
        [InlineData("parse(x(?<result>\\d+), {status})", "Parse function failed: parse(x(?<result>\\d+), {status})")]
        [InlineData("{label} * 2", "Unable to evaluate the formula.")]
        [InlineData("2, 3", "Unable to evaluate the formula.")]
        [InlineData("columnavg({1.3}) + 1, 2", "Unable to evaluate the formula.")]
        public void ErrorsAreToldInNPMsWords(string formula, string message)
        {
            // "{label} * 2" fails because the value is not numeric; "2, 3" fails because a comma
            // stands outside any function.
            Assert.Equal(message, Evaluate(formula));
        }

        [Fact]
        public void AFormulaWithoutParametersNeedsNoResolver()
        {
            // With no parameters in the formula the resolver argument can be left out.
            Assert.Equal("6", new CalculationEngine().Evaluate("1+2+3"));
        }
    }
}
