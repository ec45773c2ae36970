/*
 * Evaluates formula strings to a number and returns the result, or an error message, as text. The
 * public Evaluate first resolves ${...} and {...} references through the caller's resolver. It
 * then folds avg, sum, min, max, truncate and parse calls into literal values, working from the
 * last call in the text back to the first. It converts the remaining infix text to a postfix token
 * queue with a shunting-yard pass and reduces that queue on a value stack. ParseColumnFunctions is
 * a separate entry point that replaces columnavg, columnsum, columnmin and columnmax calls with
 * aggregates over dictionary values. The token queue, the operator stack and the three expression
 * properties are instance state that each ParseExpression call resets, including the nested calls
 * made while gathering arguments, so ParseExpression must run before the parameterless Evaluate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using ValteMex.Logging;
using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common
{
    public class CalculationEngine
    {
        #region grammar

        private const string functionsList = "avg|sum|min|max|truncate|parse";

        /// <summary>
        /// Compared against the lower-cased captured function name to send parse calls to regex
        /// extraction instead of numeric aggregation.
        /// </summary>
        private const string parseFunction = "parse";

        // 1024 is used for approximation of 'memory math'
        private const double kilobyte = 1024;
        /// <summary>
        /// Each unit is 1024 times the one before, so megabyte is 1,048,576 and gigabyte is
        /// 1,073,741,824; the conversion operators multiply or divide by these factors.
        /// </summary>
        private const double megabyte = kilobyte * kilobyte;
        private const double gigabyte = megabyte * kilobyte;
        private const double terabyte = gigabyte * kilobyte;
        private const double petabyte = terabyte * kilobyte;

        private const int minute = 60;
        private const int hour = minute * minute;

        /// <summary>
        /// None is the placeholder a token holds before it is classified, and it never reaches the
        /// output queue because unmatched tokens are dropped; Plus through Power take two operands,
        /// while UnaryMinus and the function types take one.
        /// </summary>
        private enum ETokenType
        {
            None,
            Number,
            Plus,
            Minus,
            Multiply,
            Divide,
            Power,
            SquareRoot,
            CelsiusToFahrenheit,
            FahrenheitToCelsius,
            UnaryMinus,
            LeftParenthesis,
            RightParenthesis,
            XtoKilo,
            XtoMega,
            XtoGiga,
            XtoTera,
            KiloToMega,
            KiloToGiga,
            KiloToTera,
            MegaToKilo,
            MegaToGiga,
            MegaToTera,
            GigaToKilo,
            GigaToMega,
            GigaToTera,
            TeraToKilo,
            TeraToMega,
            TeraToGiga
        }

        /// <summary>
        /// Pairs the raw token text with its classification; Evaluate() reparses Value only for
        /// Number tokens and otherwise looks only at Type.
        /// </summary>
        private class Token
        {
            public string Value;
            public ETokenType Type;

            public Token(string value, ETokenType type)
            {
                this.Value = value;
                this.Type = type;
            }
        }

        /// <summary>
        /// Postfix queue and operator stack shared by ParseExpression, which rebuilds both, and the
        /// parameterless Evaluate, which reads the queue; before any ParseExpression call the queue
        /// is unset.
        /// </summary>
        Queue output;
        Stack ops;

        #endregion grammar

        #region fields & properties

        /// <summary>
        /// Snapshots of the last ParseExpression call: the text it received, the spaced token
        /// string with unary minus marked as ~, and the space-separated postfix form.
        /// </summary>
        private string _originalExpression;
        private string _transitionExpression;
        private string _postfixExpression;

        /// <summary>
        /// Through the public Evaluate this holds the text after parameter substitution and
        /// function folding, not the caller's raw input, because the final ParseExpression call
        /// receives the folded text.
        /// </summary>
        public string OriginalExpression
        {
            get { return _originalExpression; }
        }

        public string TransitionExpression
        {
            get { return _transitionExpression; }
        }

        public string PostfixExpression
        {
            get { return _postfixExpression; }
        }

        #endregion fields & properties

        #region .ctor

        /// <summary>
        /// Starts the properties as empty strings so they are never null before the first parse.
        /// </summary>
        public CalculationEngine()
        {
            _originalExpression = string.Empty;
            _transitionExpression = string.Empty;
            _postfixExpression = string.Empty;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Collects two forms of reference: the full ${...} text, keeping the dollar sign and
        /// braces, and the inner name of a {...}. The second pattern also matches the braces of a
        /// ${...}, so "${cpu} + {mem}" gives ${cpu}, cpu and mem; duplicates are kept here and
        /// removed by the caller.
        /// </summary>
        public IList<string> ExtractParamaterNames(string expression)
        {
            IList<string> resultNames = new List<string>();

            // Matches a dollar sign, optional whitespace, then a brace pair containing anything
            // but a closing brace; the whole match becomes the key so it can later be replaced
            // literally.
            MatchCollection matches = Regex.Matches(expression,
                @"(?<name>([$]){1}(\s)*(\{){1}([^}])*(\s)*(\}){1})", 
                RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            if (matches.Count > 0)
            {
                foreach (Match m in matches)
                {
                    resultNames.Add(m.Groups["name"].Value.Trim());
                }
            }

            // Captures inner text made of a word part, one optional run of * + \ | / - characters,
            // and another word part, so {a-b} yields a-b while {a-b-c} yields nothing.
            matches = Regex.Matches(expression,
                @"\{\s*((\w)*[*+\\|/-]*(\w)*)\s*\}",
                RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            if (matches.Count > 0)
            {
                foreach (Match m in matches)
                {
                    string namePart = m.Groups[1].Value.Trim();

                    resultNames.Add(namePart);
                }
            }

            return resultNames;
        }

        /// <summary>
        /// Passes a null resolver, so it suits only expressions without references, since the other
        /// overload invokes the resolver once for each distinct name it finds.
        /// </summary>
        public string Evaluate(string expression)
        {
            return Evaluate(expression, null);
        }

        /// <summary>
        /// Reports every handled outcome as text: the numeric result formatted with the current
        /// culture, the message of a CalculationEngineException, or the NPMLIBCODE_VB0_24 resource
        /// text for invalid-cast, invalid-parameter and undefined-function failures. Exceptions of
        /// other types are not caught here.
        /// </summary>
        public string Evaluate(string expression, ParameterResolverDelegate parameterResolver)
        {
            try
            {
                // This path never expands column aggregates; only ParseColumnFunctions replaces
                // them.
                MatchCollection columnFunctionsMatches = Regex.Matches(expression,
                    @"(\s)*(?<function>columnavg|columnsum|columnmin|columnmax)(\s)*[(]{1}",
                    RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

                MatchCollection multiValueFunctionsMatches = Regex.Matches(expression,
                    @"(\s)*(?<function>avg|sum|min|max|truncate|parse)(\s)*[(]{1}",
                    RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);
                // An expression that contains a comma but no avg, sum, min, max, truncate or parse
                // call, or that contains any column function, is rejected. The plain pattern also
                // matches the tail of columnavg( and similar calls, which is why the column check
                // is tested separately.
                if ((multiValueFunctionsMatches.Count <= 0) || (columnFunctionsMatches.Count > 0))
                    if (expression.Contains(","))
                        throw new FunctionNotDefinedException(NPM.Strings.Resources.NPMLIBCODE_LF0_14);

                // Distinct removes repeated names before ToDictionary, which would throw on a
                // duplicate key; each value is the resolver's result turned into text by ToString.
                IDictionary<string, string> paramValues = ExtractParamaterNames(expression).Distinct().ToDictionary(
                    p => p,
                    p => parameterResolver(p).ToString());

                // Only the counts are compared, so ")(" passes here and is left to
                // ParseExpression, which throws when a '(' is never closed.
                if (Regex.Matches(expression, @"\(").Count != Regex.Matches(expression,@"\)").Count )
                    throw new CalculationEngineException(NPM.Strings.Resources.NPMLIBCODE_LF0_15);

                // Functions and parameters are folded to literals first. The final ParseExpression
                // then replaces any queue left by nested parses done while gathering arguments, so
                // Evaluate() reduces the whole expression.
                expression = ProcessMultiParamFunction(expression, paramValues);
                ParseExpression(expression);
                return Evaluate().ToString();
            }
            catch (CalculationEngineException clcException)
            {
                return clcException.Message;
            }
            catch (InvalidCastException)
            {
            }
            catch (InvalidParamaterValueException)
            {
            }
            catch (FunctionNotDefinedException)
            {
            }
            return NPM.Strings.Resources.NPMLIBCODE_VB0_24;
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Evaluates parameters contained in the expression.
        /// Assures that parameters contain a valid numeric value
        /// (generated string from an expression containing functions
        /// also might be valid when used as a parameter). Values of
        /// invalid forms will throw an exception.
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="paramValues"></param>
        /// <returns></returns>
        private string EvaluateParameters(string expression, IDictionary<string, string> paramValues, bool validateNumeric = true)
        {
            // Keys are tested with a case-sensitive Contains before any replacement, so a key
            // whose text no longer appears is skipped without being validated.
            foreach (KeyValuePair<string, string> kv in paramValues)
            {
                if (expression.Contains(kv.Key))
                {
                    // With validation on, the value is reparsed and reformatted with the invariant
                    // culture, so 1,234.5 becomes 1234.5; parse calls turn validation off so that
                    // text samples stay intact.
                    string value = validateNumeric ? ValidateNumericParam(kv.Value) : kv.Value;

                    // ${...} keys are replaced as literal text.
                    if (kv.Key[0].Equals('$'))
                    {                      
                        expression = expression.Replace(kv.Key, value);
                    }
                    else
                    {
                        // The pattern allows whitespace around the name and ignores case, and the
                        // value is padded with spaces so it stays a separate token. Because the
                        // inner group is optional, any empty {} in the expression is replaced with
                        // the value as well.
                        expression = Regex.Replace(expression,
                            @"(?<function>{((\s)*" + FormatRegExpSpecialChars(kv.Key) + @"(\s)*)?})",
                            " " + value + " ",
                            RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
                    }
                }
            }

            return expression;
        }

        /// <summary>
        /// Escapes the symbols that the brace-name pattern in ExtractParamaterNames can capture, so
        /// a name like a-b matches only itself. Backslash is escaped first because doing it later
        /// would double the backslashes added for the other symbols. Lower-casing has no effect on
        /// matching because the replacement regex ignores case.
        /// </summary>
        private string FormatRegExpSpecialChars(string name)
        {
            string nameFormated = name.Replace(@"\", @"\\").ToLowerInvariant();
            nameFormated = nameFormated.Replace("*", @"\*").ToLowerInvariant();
            nameFormated = nameFormated.Replace("+", @"\+").ToLowerInvariant();
            nameFormated = nameFormated.Replace("-", @"\-").ToLowerInvariant();
            nameFormated = nameFormated.Replace("/", @"\/").ToLowerInvariant();
            nameFormated = nameFormated.Replace("|", @"\|").ToLowerInvariant();

            return nameFormated;
        }

        /// <summary>
        /// Validates string param to be a valid numeric value.
        /// Throws InvalidParamaterValueException on an invalid value.
        /// </summary>
        /// <param name="param"></param>
        /// <returns>Valid numeric parameter value</returns>
        private string ValidateNumericParam(string param)
        {
            // NumberStyles.Any accepts surrounding whitespace, a sign, thousands separators and an
            // exponent, so 1e3 comes back as 1000.
            double num = 0;
            //all values in SDK results should be in 'en-US' format
            if (double.TryParse(param, NumberStyles.Any, CultureInfo.InvariantCulture, out num))
                return num.ToString(CultureInfo.InvariantCulture);

            // The raw value is logged and then reported as InvalidParamaterValueException, which
            // the public Evaluate turns into its generic resource text.
            Log log = new Log("CalculationEngine");
            log.Error(string.Format("[{0}] is not a valid numeric value!", param));
            throw new InvalidParamaterValueException(string.Format(NPM.Strings.Resources.NPMLIBCODE_LF0_16, param));
        }

        /// <summary>
        /// Processes function, containing parameters of multiple value instances (array),
        /// as well as process functions within these functions (e.g. AVG(20, MIN({BandwidthUtilizationMax}), 100.).
        /// Additionally, it supports: parse('Expected response: (?<result>\d+)', 'Expected response: 42') - returns 42.
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="paramValues"></param>
        /// <returns></returns>
        private string ProcessMultiParamFunction(string expression, IDictionary<string, string> paramValues, bool validateNumeric = true)
        { 
            // A match includes any whitespace before the name, so its index points at that
            // whitespace rather than at the first letter.
            MatchCollection mVFunMatches = Regex.Matches(expression,
                @"(\s)*(?<function>avg|sum|min|max|truncate|parse)(\s)*[(]{1}",
                RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            // With no function calls, the text only needs its references replaced.
            if (mVFunMatches.Count == 0)
                return EvaluateParameters(expression, paramValues, validateNumeric);

            // A nested call starts after its outer call, so it is replaced first, and replacing
            // text at or after a match keeps the indices of earlier matches valid. For "max(3,
            // min(1,2))" the min call becomes 1, and then max(3,1) becomes 3.
            for (int m = mVFunMatches.Count - 1; m >= 0; m--)
            {
                // Stops if earlier replacements have shortened the text below this match's index.
                if (mVFunMatches[m].Index > expression.Length)
                    break;

                // The first '(' at or after the match index belongs to this call, because the
                // match ends with it.
                int iStart = expression.IndexOf('(', mVFunMatches[m].Index); // 1st '('
                if (iStart == -1)
                    break;
                // The result is the index of the matching ')', or the text length if the call is
                // never closed; an unclosed call stops the loop, and the text goes straight to
                // parameter substitution.
                int iStop = GetRightParenthesisIndex(expression, iStart);
                if (iStop == expression.Length)
                    break;

                // The call text runs from the match index, leading whitespace included, to the
                // closing parenthesis, and it is the exact string replaced later.
                string functionExpr = expression.Substring(mVFunMatches[m].Index,
                                                            iStop - mVFunMatches[m].Index + 1);

                string functionName = mVFunMatches[m].Groups["function"].Value.Trim();

                // Removing the name leaves the parenthesised argument list, and the span between
                // its first '(' and last ')' is the raw arguments. Replace removes every
                // occurrence of the name, including any inside the arguments.
                string valueList = functionExpr.Replace(functionName, string.Empty);

                valueList = valueList.Substring(valueList.IndexOf('(') + 1,
                                                valueList.LastIndexOf(')') - valueList.IndexOf('(') - 1);

                // parse(pattern, sample) is split at the last comma, so the pattern may contain
                // commas but the sample may not. No quotes are stripped, so any quote characters
                // stay in both pieces. The result is the group named result if the pattern text
                // contains ?<result>, and otherwise the whole match.
                if (functionName.ToLower() == parseFunction)
                {
                    string RegExStr = string.Empty;
                    string Sample = string.Empty;

                    try
                    {
                        int idx = valueList.LastIndexOf(',');
                        
                        RegExStr = valueList.Substring(0, idx);
                        Sample = valueList.Substring(idx + 1);

                        // References and calls inside the sample are resolved first, with
                        // validateNumeric false so that non-numeric text survives.
                        Sample = ProcessMultiParamFunction(Sample, paramValues, validateNumeric: false);
                        Match m2 = Regex.Match(Sample, RegExStr);
                        if (m2.Success)
                        {
                            if (m2.Groups.Count > 0)
                            {
                                string temp = RegExStr.Contains(@"?<result>") ? m2.Groups["result"].Value :
                                    m2.Groups[0].Value;
                                // The extracted text replaces every identical copy of the call; an
                                // empty result group inserts nothing.
                                expression = expression.Replace(functionExpr, temp);
                            }
                            // Skips the numeric aggregation below for this call.
                            continue;
                        }
                    }
                    catch (Exception)
                    { }

                    // Reached when the pattern does not match or when anything in the try throws,
                    // including Substring when there is no comma and failures in nested sample
                    // processing. The call text goes into the CalculationEngineException message,
                    // which the public Evaluate returns to its caller.
                    Log log = new Log("CalculationEngine");
                    log.Error(String.Format("{0} failed. {1}({2},{3})",
                        functionExpr, parseFunction, RegExStr, Sample));
                    throw new CalculationEngineException(String.Format(NPM.Strings.Resources.NPMLIBCODE_MP0_6, functionExpr));
                }

                // Substitutes references inside the arguments and validates their values as
                // numbers.
                valueList = ProcessMultiParamFunction(valueList, paramValues);

                // treats nested functions
                IList<double> array = GetParamaters(valueList);
                // An empty argument list such as sum() leaves the call text in the expression
                // unchanged.
                if (array.Count > 0 && functionExpr != valueList)
                {
                    double val = 0;

                    switch (functionName.ToLower())
                    {
                        case "sum":
                            {
                                foreach (double j in array)
                                    val = val + j;
                                break;
                            }
                        case "avg":
                            {
                                foreach (double j in array)
                                    val = val + j;
                                val = val / array.Count;
                                break;
                            }
                        case "min":
                            {
                                // Starts at the largest double, so any smaller argument replaces
                                // it.
                                val = Double.MaxValue;
                                foreach (double j in array)
                                    if (val > j)
                                        val = j;
                                break;
                            }
                        case "max":
                            {
                                // Double.MinValue is the most negative double, not the smallest
                                // positive one, so any larger argument replaces it.
                                val = Double.MinValue;
                                foreach (double j in array)
                                    if (val < j)
                                        val = j;
                                break;
                            }
                        case "truncate":
                            {
                                // The second argument, rounded by Convert.ToInt32, is the number
                                // of decimal places kept, or zero if it is absent. The value is
                                // cut toward zero in decimal arithmetic: truncate(3.14159, 2) goes
                                // 314.159, 314, 3.14; truncate(-2.7) gives -2; truncate(1234, -2)
                                // gives 1200. Values beyond decimal's range make the casts throw
                                // OverflowException.
                                decimal scale = (decimal)Math.Pow(10, array.Count > 1 ? Convert.ToInt32(array[1]) : 0);
                                val = (double)(Math.Truncate((decimal)array[0] * scale) / scale);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                    // Invariant formatting keeps a point as the decimal separator, so an outer
                    // call's comma split cannot break a nested result such as 1.5 into two
                    // arguments.
                    expression = expression.Replace(functionExpr, val.ToString(CultureInfo.InvariantCulture));
                }
            }

            // Once all calls are folded, references outside any call are replaced.
            return EvaluateParameters(expression, paramValues, validateNumeric);
        }

        /// <summary>
        /// Scans forward from the '(' at index, using the two stacks as counters of opening and
        /// closing parentheses, and stops when the counts are equal. For "(a(b)c)" starting at 0,
        /// the counts meet at the final ')', index 6. If they never meet, the result is the text
        /// length, which callers treat as an unclosed call.
        /// </summary>
        private int GetRightParenthesisIndex(string expression, int index)
        {
            Stack l = new Stack();
            Stack r = new Stack();

            l.Push("(");
            while ((l.Count != r.Count) && (++index < expression.Length))
            {
                if (expression[index] == '(') l.Push("(");
                if (expression[index] == ')') r.Push(")");
            }

            return index;
        }

        /// <summary>
        /// Uses the text between the first '{' and the last '}' as a key into testResults and
        /// returns each value of that entry's Dictionary&lt;string,string&gt; that parses as an
        /// invariant number, skipping the rest. A missing key or an entry of another type gives an
        /// empty list. Without a '}' the computed length is negative and Substring throws.
        /// </summary>
        private IList<double> GetParamaters(string expression, IDictionary testResults)
        {
            IList<double> paramaters = new List<double>();
            string key = expression.Substring(expression.IndexOf('{') + 1, expression.LastIndexOf('}') - expression.IndexOf('{') - 1);

            if (testResults.Contains(key) && (testResults[key] is Dictionary<string, string>))
            {
                double doubleVal = 0;

                foreach (object resultVal in (testResults[key] as Dictionary<string, string>).Values)
                    if (double.TryParse(resultVal.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal))
                        paramaters.Add(doubleVal);

            }
            return paramaters;
        }

        /// <summary>
        /// Replaces column aggregate calls in formula with the sum, average, minimum or maximum of
        /// the values stored in testResults under each call's braced key. It walks matches from
        /// last to first like ProcessMultiParamFunction, but it does no nesting or reference
        /// substitution. A call whose key yields no numbers is left as written.
        /// </summary>
        public string ParseColumnFunctions(string formula, IDictionary testResults)
        {
            MatchCollection funMatches = Regex.Matches(formula,
                @"(\s)*(?<function>columnavg|columnsum|columnmin|columnmax)(\s)*[(]{1}",
                RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);

            if (funMatches.Count == 0)
                return formula;

            for (int m = funMatches.Count - 1; m >= 0; m--)
            {
                if (funMatches[m].Index > formula.Length)
                    break;

                int iStart = formula.IndexOf('(', funMatches[m].Index); // 1st '('
                if (iStart == -1)
                    break;
                int iStop = GetRightParenthesisIndex(formula, iStart);
                if (iStop == formula.Length)
                    break;

                string functionExpr = formula.Substring(funMatches[m].Index,
                                                        iStop - funMatches[m].Index + 1);

                string functionName = funMatches[m].Groups["function"].Value.Trim();

                string oidList = functionExpr.Replace(functionName, string.Empty);
                oidList = oidList.Substring(oidList.IndexOf('(') + 1, 
                    oidList.LastIndexOf(')') - oidList.IndexOf('(') - 1);
                
                IList<double> array = GetParamaters(oidList, testResults);
                if (array.Count > 0 && functionExpr != oidList)
                {
                    double val = 0;

                    switch (functionName.ToLower())
                    {
                        case "columnsum":
                            {
                                foreach (double j in array)
                                    val = val + j;
                                break;
                            }
                        case "columnavg":
                            {
                                foreach (double j in array)
                                    val = val + j;
                                val = val / array.Count;
                                break;
                            }
                        case "columnmin":
                            {
                                val = Double.MaxValue;
                                foreach (double j in array)
                                    if (val > j)
                                        val = j;
                                break;
                            }
                        case "columnmax":
                            {
                                val = Double.MinValue;
                                foreach (double j in array)
                                    if (val < j)
                                        val = j;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }

                    // The value is formatted with the current culture and any comma then becomes a
                    // point, so a culture that writes 1,5 still produces 1.5.
                    formula = formula.Replace(functionExpr, val.ToString().Replace(',', '.'));
                }
            }

            return formula;
        }

        /// <summary>
        /// Splits the arguments on commas and drops empty pieces. Plain numbers are parsed with the
        /// invariant culture, and anything else is evaluated as a sub-expression, so "1, 2*3" gives
        /// 1 and 6. That path calls ParseExpression, which replaces the shared queue and the three
        /// expression properties.
        /// </summary>
        private IList<double> GetParamaters(string expression)
        {
            IList<double> paramaters = new List<double>();

            string[] split = expression.Trim().Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
            double doubleVal = 0;

            foreach (string s in split)
            {
                if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal))
                    paramaters.Add(doubleVal);
                else
                {
                    ParseExpression(s);
                    paramaters.Add(Convert.ToDouble(Evaluate()));
                }
            }
            return paramaters;
        }

        /// <summary>
        /// Rewrites scientific notation as multiplication by a power of ten, because the tokenizer
        /// has no exponent syntax. The text is first lower-cased and stripped of spaces. Numbers
        /// with a fractional part are wrapped in parentheses, so 4/1.5e+3 becomes 4/(1.5*10^3) and
        /// the division applies to the whole product.
        /// </summary>
        private string ConvertToPowerFormat(string formulaString)
        {
            int cursor = 0;

            List<string> plusList = new List<string>();
            List<string> minusList = new List<string>();

            // format formula string for parser
            formulaString = formulaString.ToLowerInvariant();
            formulaString = formulaString.Replace(" ", "");

            // The pattern requires a fractional part, so integers such as 2e+3 are not wrapped.
            formulaString = Regex.Replace(formulaString,
                                            @"(?<number>(\d+((\.|,)\d+)(e(\+|\-)\d+)*))",
                                            "(${number})");

            // Starting at 1 and stopping before the last character keeps cursor-1 and cursor+1
            // inside the string. Each three-character group of digit, e and sign is collected, and
            // Replace below rewrites every occurrence of it.
            for (cursor = 1; cursor < formulaString.Length-1; cursor++)
            {
                if (formulaString[cursor].Equals('e') && char.IsDigit(formulaString[cursor - 1]))
                {
                    if (formulaString[cursor + 1].Equals('+') ||
                                            formulaString[cursor + 1].Equals('-'))
                    {
                        if (formulaString[cursor + 1].Equals('+'))
                        {
                            if (!plusList.Contains(formulaString.Substring(cursor - 1, 3)))
                                plusList.Add(formulaString.Substring(cursor - 1, 3));
                        }
                        else if (formulaString[cursor + 1].Equals('-') &&
                            !plusList.Contains(formulaString.Substring(cursor - 1, 3)))
                        {
                            minusList.Add(formulaString.Substring(cursor - 1, 3));
                        }
                    }
                }
            }

            // Only the digit before the e is kept from each group, so 5e+3 becomes 5*10^3.
            foreach (string s in plusList)
                formulaString = formulaString.Replace(s, s[0] + "*10^");

            // The exponent's minus follows ^, which ParseExpression later marks as unary, so 2e-3
            // becomes 2*10^-3 and evaluates as 2 times 10 to the power -3.
            foreach (string s in minusList)
                formulaString = formulaString.Replace(s, s[0] + "*10^-");
           
            return formulaString;
        }

        // infix to postfix expression
        private void ParseExpression(string expression)
        {
            // Both containers are rebuilt, which discards anything an earlier parse, including a
            // nested one, left behind.
            output = new Queue();
            ops = new Stack();

            // Stored before the power rewrite, so this property keeps the text exactly as
            // received.
            _originalExpression = expression;

            expression = ConvertToPowerFormat(expression);

            string expressionCopy = expression.ToLower();

            // Padding numbers and operators with spaces lets a single-space split produce the
            // tokens; the number pattern also accepts a comma as the decimal separator.
            expressionCopy = Regex.Replace(expressionCopy,
                                            @"(?<number>\d+((\.|,)\d+)?)",
                                            " ${number} ");
            expressionCopy = Regex.Replace(expressionCopy,
                                            @"(?<ops>[+\-*/^()])",
                                            " ${ops} ");

            expressionCopy = Regex.Replace(expressionCopy,
                                            @"(?<function>(sqrt|CtoF|FtoC|XtoKilo|XtoMega|XtoGiga|XtoTera|KilotoMega|KilotoGiga|KilotoTera|MegatoKilo|MegatoGiga|MegatoTera|GigatoKilo|GigatoMega|GigatoTera|TeratoKilo|TeratoMega|TeratoGiga))",
                                            " ${function} ");

            // Collapses runs of whitespace so the split yields no empty tokens between items.
            expressionCopy = Regex.Replace(expressionCopy, @"\s+", " ").Trim();

            // Every minus is marked first, then turned back into a binary '-' when the token
            // before it is a number, pi, e or a closing parenthesis; each remaining one becomes ~,
            // the unary-minus token. So "3 - 2" keeps '-', while -2 and 2*(-3) use '~'.
            expressionCopy = Regex.Replace(expressionCopy, @"-", "MINUS");
            expressionCopy = Regex.Replace(expressionCopy, @"(?<number>(pi|e|\)+|(\d+(\.\d+)?)))\s+MINUS", @"${number} -");
            expressionCopy = Regex.Replace(expressionCopy, "MINUS", "~");

            _transitionExpression = expressionCopy;

            string[] tokens = expressionCopy.Split(" ".ToCharArray());

            Token t;
            Token t2;

            // Numbers go straight to the output queue, while operators and functions wait on the
            // stack until precedence or a closing parenthesis releases them.
            for (int i = 0; i < tokens.Length; i++)
            {
                t = new Token(tokens[i], ETokenType.None);

                double doubleVal = 0;
                // This only classifies the token. NumberStyles.Any also accepts a comma, and
                // Evaluate() later reads that comma as a decimal point, so 1,5 evaluates as 1.5.
                if (double.TryParse(tokens[i], NumberStyles.Any, CultureInfo.InvariantCulture, out doubleVal))
                {
                    t.Type = ETokenType.Number;
                    output.Enqueue(t);
                }
                else
                {
                    switch (tokens[i])
                    {
                        // Plus and minus bind most loosely and are left-associative, so every
                        // pending operator, including ^ and ~, is moved to the output until a
                        // parenthesis or function token ends the loop.
                        case "+":
                            {
                                t.Type = ETokenType.Plus;
                                if (ops.Count > 0)
                                {
                                    t2 = (Token)ops.Peek();
                                    while (IsOperatorToken(t2.Type))
                                    {
                                        output.Enqueue(ops.Pop());
                                        if (ops.Count > 0)
                                            t2 = (Token)ops.Peek();
                                        else break;
                                    }
                                }
                                ops.Push(t);
                                break;
                            }
                        case "-":
                            {
                                t.Type = ETokenType.Minus;
                                if (ops.Count > 0)
                                {
                                    t2 = (Token)ops.Peek();
                                    while (IsOperatorToken(t2.Type))
                                    {
                                        output.Enqueue(ops.Pop());
                                        if (ops.Count > 0)
                                            t2 = (Token)ops.Peek();
                                        else break;
                                    }
                                }

                                ops.Push(t);
                                break;
                            }
                        // Multiply and divide pop pending *, /, ^ and ~ but stop at + or -, which
                        // bind more loosely; 2+3*4 keeps the + on the stack and gives the postfix
                        // 2 3 4 * +.
                        case "*":
                            {
                                t.Type = ETokenType.Multiply;
                                if (ops.Count > 0)
                                {
                                    t2 = (Token)ops.Peek();
                                    while (IsOperatorToken(t2.Type))
                                    {
                                        if (t2.Type == ETokenType.Plus || t2.Type == ETokenType.Minus) break;
                                        output.Enqueue(ops.Pop());
                                        if (ops.Count > 0)
                                            t2 = (Token)ops.Peek();
                                        else break;
                                    }
                                }
                                ops.Push(t);
                                break;
                            }
                        case "/":
                            {
                                t.Type = ETokenType.Divide;
                                if (ops.Count > 0)
                                {
                                    t2 = (Token)ops.Peek();
                                    while (IsOperatorToken(t2.Type))
                                    {
                                        if (t2.Type == ETokenType.Plus || t2.Type == ETokenType.Minus) break;
                                        output.Enqueue(ops.Pop());
                                        if (ops.Count > 0)
                                            t2 = (Token)ops.Peek();
                                        else break;
                                    }
                                }
                                ops.Push(t);
                                break;
                            }
                        // Pushed without popping anything. * and / pop it, so -2*3 becomes 2 ~ 3 *
                        // and gives -6. ^ does not pop it, so -2^2 becomes 2 2 ^ ~ and gives -4.
                        case "~":
                            {
                                t.Type = ETokenType.UnaryMinus;
                                ops.Push(t);
                                break;
                            }
                        // Pushed without popping, which makes power right-associative: 2^3^2
                        // becomes 2 3 2 ^ ^, that is 2^9 = 512.
                        case "^":
                            {
                                t.Type = ETokenType.Power;
                                ops.Push(t);
                                break;
                            }
                        case "(":
                            {
                                t.Type = ETokenType.LeftParenthesis;
                                ops.Push(t);
                                break;
                            }
                        // Moves operators to the output until the matching '(' is found and
                        // dropped; emptying the stack first throws for an unmatched ')', and a ')'
                        // that arrives with an empty stack is ignored. A function token found
                        // under the '(' is emitted now so it applies to the whole bracketed value,
                        // as in sqrt(16) giving 16 sqrt.
                        case ")":
                            {
                                t.Type = ETokenType.RightParenthesis;
                                if (ops.Count > 0)
                                {
                                    t2 = (Token)ops.Peek();
                                    while (t2.Type != ETokenType.LeftParenthesis)
                                    {
                                        output.Enqueue(ops.Pop());
                                        if (ops.Count > 0)
                                            t2 = (Token)ops.Peek();
                                        else throw new CalculationEngineException(NPM.Strings.Resources.NPMLIBCODE_LF0_15);
                                    }
                                    ops.Pop();
                                }

                                if (ops.Count > 0)
                                {
                                    t2 = (Token)ops.Peek();
                                    if (IsFunctionToken(t2.Type))
                                        output.Enqueue(ops.Pop());
                                }

                                break;
                            }
                        // Function tokens wait on the stack until the ')' that closes their
                        // argument.
                        case "sqrt":
                            {
                                t.Type = ETokenType.SquareRoot;
                                ops.Push(t);
                                break;
                            }
                        case "ctof":
                            {
                                t.Type = ETokenType.CelsiusToFahrenheit;
                                ops.Push(t);
                                break;
                            }
                        case "ftoc":
                            {
                                t.Type = ETokenType.FahrenheitToCelsius;
                                ops.Push(t);
                                break;
                            }
                        case "xtokilo":
                            {
                                t.Type = ETokenType.XtoKilo;
                                ops.Push(t);
                                break;
                            }
                        case "xtomega":
                            {
                                t.Type = ETokenType.XtoMega;
                                ops.Push(t);
                                break;
                            }
                        case "xtogiga":
                            {
                                t.Type = ETokenType.XtoGiga;
                                ops.Push(t);
                                break;
                            }
                        case "xtotera":
                            {
                                t.Type = ETokenType.XtoTera;
                                ops.Push(t);
                                break;
                            }
                        case "kilotomega":
                            {
                                t.Type = ETokenType.KiloToMega;
                                ops.Push(t);
                                break;
                            }
                        case "kilotogiga":
                            {
                                t.Type = ETokenType.KiloToGiga;
                                ops.Push(t);
                                break;
                            }
                        case "kilototera":
                            {
                                t.Type = ETokenType.KiloToTera;
                                ops.Push(t);
                                break;
                            }
                        case "megatokilo":
                            {
                                t.Type = ETokenType.MegaToKilo;
                                ops.Push(t);
                                break;
                            }
                        case "megatogiga":
                            {
                                t.Type = ETokenType.MegaToGiga;
                                ops.Push(t);
                                break;
                            }
                        case "megatotera":
                            {
                                t.Type = ETokenType.MegaToTera;
                                ops.Push(t);
                                break;
                            }
                        case "gigatokilo":
                            {
                                t.Type = ETokenType.GigaToKilo;
                                ops.Push(t);
                                break;
                            }
                        case "gigatomega":
                            {
                                t.Type = ETokenType.GigaToMega;
                                ops.Push(t);
                                break;
                            }
                        case "gigatotera":
                            {
                                t.Type = ETokenType.GigaToTera;
                                ops.Push(t);
                                break;
                            }
                        case "teratokilo":
                            {
                                t.Type = ETokenType.TeraToKilo;
                                ops.Push(t);
                                break;
                            }
                        case "teratomega":
                            {
                                t.Type = ETokenType.TeraToMega;
                                ops.Push(t);
                                break;
                            }
                        case "teratogiga":
                            {
                                t.Type = ETokenType.TeraToGiga;
                                ops.Push(t);
                                break;
                            }
                        // Any other token, such as a name left unresolved, is dropped without
                        // error.
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            // Remaining operators are flushed in stack order; a '(' still on the stack means a
            // parenthesis was never closed.
            while (ops.Count != 0)
            {
                t2 = (Token)ops.Pop();
                if (t2.Type == ETokenType.LeftParenthesis)
                    throw new CalculationEngineException(NPM.Strings.Resources.NPMLIBCODE_LF0_15);
                
                output.Enqueue(t2);
            }

            // Rebuilds the readable postfix form, with a space after each token.
            _postfixExpression = string.Empty;

            foreach (Object o in output)
            {
                t2 = (Token)o;
                _postfixExpression += string.Format("{0} ", t2.Value);
            }


        }

        /// <summary>
        /// Reduces the postfix queue on a value stack. Numbers are pushed, binary operators pop two
        /// operands, and unary operators and functions replace the top value; exactly one value
        /// must remain. For 2 3 4 * + the stack holds 2, 3, 4, then 2, 12, then 14.
        /// </summary>
        private object Evaluate()
        {
            Stack s = new Stack();
            double op1 = 0, op2 = 0;

            Token t2;
            foreach (object o in output)
            {
                t2 = (Token)o;
                switch (t2.Type)
                {
                    case ETokenType.Number:
                        {
                            // Commas are read as decimal points here, matching the tokenizer's
                            // number pattern.
                            s.Push(double.Parse(t2.Value.Replace(",", "."),
                                NumberStyles.Any, CultureInfo.InvariantCulture));
                            break;
                        }
                    case ETokenType.Plus:
                    case ETokenType.Minus:
                    case ETokenType.Multiply:
                    case ETokenType.Divide:
                    case ETokenType.Power:
                        {
                            // Too few operands, as left by a dangling operator in 2+, throws
                            // CalculationEngineException.
                            if (s.Count >= 2)
                            {
                                // The right operand is on top, so it is popped first; 10 4 - gives
                                // 10 - 4.
                                op2 = (double)s.Pop();
                                op1 = (double)s.Pop();
                                s.Push(PerformOperation(t2.Type, op1, op2));
                            }
                            else
                                throw new CalculationEngineException(NPM.Strings.Resources.NPMLIBCODE_LF0_17);
                            break;
                        }
                    case ETokenType.SquareRoot:
                    case ETokenType.CelsiusToFahrenheit:
                    case ETokenType.FahrenheitToCelsius:
                    case ETokenType.UnaryMinus:
                    case ETokenType.XtoKilo:
                    case ETokenType.XtoMega:
                    case ETokenType.XtoGiga:
                    case ETokenType.XtoTera:
                    case ETokenType.KiloToMega:
                    case ETokenType.KiloToGiga:
                    case ETokenType.KiloToTera:
                    case ETokenType.MegaToKilo:
                    case ETokenType.MegaToGiga:
                    case ETokenType.MegaToTera:
                    case ETokenType.GigaToKilo:
                    case ETokenType.GigaToMega:
                    case ETokenType.GigaToTera:
                    case ETokenType.TeraToKilo:
                    case ETokenType.TeraToMega:
                    case ETokenType.TeraToGiga:
                        {
                            if (s.Count >= 1)
                            {
                                op1 = (double)s.Pop();
                                s.Push(PerformOperation(t2.Type, op1));
                            }
                            else
                                throw new CalculationEngineException(NPM.Strings.Resources.NPMLIBCODE_LF0_17);
                            break;
                        }
                }
            }

            // Leftover values throw as well; (2)(3), for example, leaves two numbers and no
            // operator.
            if (s.Count == 1)
            {
                object result = s.Pop();
                if (result is string)
                    return result;
                return (double)result;
            }
            else
                throw new CalculationEngineException(NPM.Strings.Resources.NPMLIBCODE_LF0_17);

        }

        /// <summary>
        /// Temperature conversions give 212 for 100 CtoF and 100 for 212 FtoC. Memory conversions
        /// divide by 1024 per step toward a larger unit and multiply toward a smaller one, so 2048
        /// MegaToGiga gives 2 and 1 GigaToKilo gives 1,048,576. A type with no branch throws a
        /// CalculationEngineException wrapping NotImplementedException.
        /// </summary>
        private double PerformOperation(ETokenType tokenType, double op)
        {
            if (tokenType == ETokenType.UnaryMinus)
                return -op;

            if (tokenType == ETokenType.SquareRoot)
                return Math.Sqrt(op);

            if (tokenType == ETokenType.CelsiusToFahrenheit)
                return (1.8 * op) + 32;

            if (tokenType == ETokenType.FahrenheitToCelsius)
                return 5.0 / 9 * (op - 32);

            if (tokenType == ETokenType.XtoKilo)
                return op / kilobyte;

            if (tokenType == ETokenType.XtoMega)
                return op / megabyte;

            if (tokenType == ETokenType.XtoGiga)
                return op / gigabyte;

            if (tokenType == ETokenType.XtoTera)
                return op / terabyte;

            if (tokenType == ETokenType.KiloToMega)
                return op / kilobyte;     

            if (tokenType == ETokenType.KiloToGiga)
                return op / (megabyte);

            if (tokenType == ETokenType.KiloToTera)
                return op / (gigabyte);

            if (tokenType == ETokenType.MegaToKilo)
                return op * kilobyte;
            
            if (tokenType == ETokenType.MegaToGiga)
                return op / kilobyte;

            if (tokenType == ETokenType.MegaToTera)
                return op / (megabyte);

            if (tokenType == ETokenType.GigaToKilo)
                return op * (megabyte);
            
            if (tokenType == ETokenType.GigaToMega)
                return op * kilobyte;

            if (tokenType == ETokenType.GigaToTera)
                return op / kilobyte;

            if (tokenType == ETokenType.TeraToKilo)
                return op * (gigabyte);
            
            if (tokenType == ETokenType.TeraToMega)
                return op * (megabyte);

            if (tokenType == ETokenType.TeraToGiga)
                return op * kilobyte;


            throw new CalculationEngineException( new NotImplementedException( string.Format( NPM.Strings.Resources.NPMLIBCODE_LF0_18, tokenType.ToString())));
        }

        /// <summary>
        /// Uses double arithmetic, so division by zero yields infinity or NaN instead of throwing.
        /// </summary>
        private double PerformOperation(ETokenType tokenType, double op1, double op2)
        {
            if (tokenType == ETokenType.Plus)
                return op1 + op2;

            if (tokenType == ETokenType.Minus)
                return op1 - op2;

            if (tokenType == ETokenType.Multiply)
                return op1 * op2;

            if (tokenType == ETokenType.Divide)
                return op1 / op2;

            if (tokenType == ETokenType.Power)
                return Math.Pow(op1, op2);

            throw new CalculationEngineException( new NotImplementedException( string.Format( NPM.Strings.Resources.NPMLIBCODE_LF0_18, tokenType.ToString())));
        }

        /// <summary>
        /// The tokens that + and - always pop, and that * and / pop unless + or - is on top;
        /// parentheses and functions are excluded, so popping stops at a group or call boundary.
        /// </summary>
        private bool IsOperatorToken(ETokenType type)
        {
            bool retVal = false;
            switch (type)
            {
                case ETokenType.Plus:
                case ETokenType.Minus:
                case ETokenType.Multiply:
                case ETokenType.Divide:
                case ETokenType.Power:
                case ETokenType.UnaryMinus:
                    {
                        retVal = true;
                        break;
                    }
                default:
                    {
                        retVal = false;
                        break;
                    }
            }

            return retVal;
        }

        /// <summary>
        /// One-argument functions that a closing parenthesis emits when they sit just below the
        /// matching '('; unary minus is excluded because it is handled as an operator.
        /// </summary>
        private bool IsFunctionToken(ETokenType type)
        {
            bool retVal = false;
            switch (type)
            {
                case ETokenType.SquareRoot:
                case ETokenType.CelsiusToFahrenheit:
                case ETokenType.FahrenheitToCelsius:
                case ETokenType.XtoKilo:
                case ETokenType.XtoMega:
                case ETokenType.XtoGiga:
                case ETokenType.XtoTera:
                case ETokenType.KiloToMega:
                case ETokenType.KiloToGiga:
                case ETokenType.KiloToTera:
                case ETokenType.MegaToKilo:
                case ETokenType.MegaToGiga:
                case ETokenType.MegaToTera:
                case ETokenType.GigaToKilo:
                case ETokenType.GigaToMega:
                case ETokenType.GigaToTera:
                case ETokenType.TeraToKilo:
                case ETokenType.TeraToMega:
                case ETokenType.TeraToGiga:
                    {
                        retVal = true;
                        break;
                    }
                default:
                    {
                        retVal = false;
                        break;
                    }
            }

            return retVal;
        }

        #endregion private methods
    }
}
