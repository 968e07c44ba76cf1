/*
 * Evaluates an arithmetic expression held as text and returns the result as text, by rewriting the
 * string step by step rather than building a tree. EvaluationResult hands the text to
 * PerformKTHAlgorithm, which replaces the innermost parenthesised group by its value and recurses
 * until no parentheses remain, then evaluates the flat remainder. A flat expression goes through
 * EvaluateSimple, whose stages handle %, /, *, - and + in that fixed order, each computing one
 * operator, splicing the number back into the text and calling itself until its operator is gone.
 * Stages pass their output to each other through the static field okResult, and CountChar reports
 * through the static field intNumberParCount, so every count starts with that field reset to zero
 * and all calls share the same two fields.
 */
using System;
using System.Globalization;
using System.Collections;

namespace TalnoVex
{
    /// <summary>
    /// All state lives in the two static fields, so creating an instance changes nothing.
    /// </summary>
    public class clsFormulaParser
    {
        /// <summary>
        /// Running total that CountChar adds one to per match; every caller sets it to zero before
        /// counting and reads it right after, since all methods and calls share it.
        /// </summary>
        private static int intNumberParCount = 0;
        /// <summary>
        /// Text handed from one stage to the next: each Evaluate stage stores its finished string
        /// here, PerformKTHAlgorithm splices it in place of a parenthesised group, and
        /// EvaluationResult returns it.
        /// </summary>
        private static string okResult = "";
        /// <summary>
        /// Format of a value spliced back into the text: never in exponent notation, whose sign
        /// would be read as an operator.
        /// </summary>
        private const string strPlainNumber = "0.############################";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public clsFormulaParser()
        {
        }


        /// <summary>
        /// Returns the value of astrexpr as text, or "" with IsError set to true when any step
        /// throws, as for unbalanced parentheses, an operator at the start or end, or text that is
        /// not a number. IsError is only ever set to true here, so the caller must start it as
        /// false to tell success from failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EvaluationResult(string astrexpr, ref bool IsError)
        {
            try
            {
                // An empty expression is evaluated as "0", so it yields "0" rather than an empty
                // result.
                if (astrexpr == "")
                {
                    astrexpr = "0";
                }
                PerformKTHAlgorithm(astrexpr);
                return okResult;
            }
            catch (Exception ex)
            {
                IsError = true;
                return "";
            }
        }

        /// <summary>
        /// Resolves one parenthesised group per call and recurses on the rewritten text. For
        /// "2*(3+(4-1))" the deepest "(" is at index 5, the group "4-1" becomes "3" and the call
        /// recurses on "2*(3+3)", then on "2*6"; with no parentheses left the whole text goes to
        /// EvaluateSimple. The recursion is one level deep per parenthesis pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void PerformKTHAlgorithm(System.String astrexpr)
        {
            if (HasParentheses(astrexpr))
            {
                int intOpenIndex = GetInnermostOpenIndex(astrexpr);
                // After the deepest "(" the next bracket must be ")", since any further "(" would
                // be deeper still, so the first ")" in this substring closes the group.
                System.String strLocalInput = astrexpr.Substring(intOpenIndex + 1);
                int intCloseIndex = IndexOfChar(strLocalInput, ')');
                EvaluateSimple(strLocalInput.Substring(0, intCloseIndex).Trim());

                System.String strLeftPart = astrexpr.Substring(0, intOpenIndex);
                // intCloseIndex counts from intOpenIndex + 1, so the ")" sits at intOpenIndex +
                // intCloseIndex + 1 and the right part starts one after it; in the example above
                // that is index 10.
                System.String strRightPart = astrexpr.Substring(intOpenIndex + intCloseIndex + 2);

                // okResult still holds the group's value from the EvaluateSimple call above.
                PerformKTHAlgorithm(strLeftPart + okResult + strRightPart);
            }
            else
            {
                EvaluateSimple(astrexpr.Trim());
            }
        }

        /// <summary>
        /// Reports whether the text has any parentheses and throws "Sintax Error!" when the numbers
        /// of "(" and ")" differ; only the counts are compared, not their order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasParentheses(System.String astrexpr)
        {
            intNumberParCount = 0;
            CountChar(astrexpr, '(');
            int intBeginCount = intNumberParCount;

            intNumberParCount = 0;
            int intEndCount = 0;
            CountChar(astrexpr, ')');
            intEndCount = intNumberParCount;

            if (intBeginCount != intEndCount) throw new Exception("Sintax Error!");

            if (intBeginCount == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns the index of the first "(" at which the nesting depth reaches its maximum, which
        /// opens the leftmost deepest group. For "(1+(2))*(3)" the maximum is 2 and the result is
        /// 3. If no "(" reaches the maximum, 0 is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetInnermostOpenIndex(System.String astrexpr)
        {
            int intResult = -1;
            int intLocalCount = 0;
            int intMaxCount = GetMaxDepth(astrexpr);

            foreach (char c in astrexpr.ToCharArray())
            {

                // intResult starts at -1 and is raised before the test, so it equals the index of
                // c.
                intResult++;
                if (c == '(')
                {
                    intLocalCount++;
                    if (intLocalCount == intMaxCount) return intResult;
                }
                else if (c == ')')
                {
                    intLocalCount--;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the greatest running depth, counting "(" as +1 and ")" as -1 from left to right;
        /// text without brackets gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int GetMaxDepth(System.String astrexpr)
        {
            int intLocalCount = 0;
            int intLocalIndex = -1;
            int intMaxCount = 0;

            foreach (char c in astrexpr.ToCharArray())
            {
                intLocalIndex++;
                if (c == '(')
                {
                    intLocalCount++;
                }
                else if (c == ')')
                {
                    intLocalCount--;
                }
                if (intMaxCount < intLocalCount) intMaxCount = intLocalCount;
            }
            return intMaxCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int LastIndexOfChar(System.String astrexpr, char c)
        {
            return astrexpr.LastIndexOf(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int IndexOfChar(System.String astrexpr, char c)
        {
            return astrexpr.IndexOf(c);
        }

        /// <summary>
        /// Returns the index of the second occurrence of c. When c occurs only once, the inner
        /// IndexOf gives -1 and the sum falls back to the first index; for "-5-3" the result is 0 +
        /// 1 + 1 = 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int SecondIndexOfChar(System.String astrexpr, char c)
        {
            int liTmpInt = astrexpr.IndexOf(c);
            int liTmpInt2 = (astrexpr.Substring(liTmpInt + 1)).IndexOf(c);
            return (liTmpInt + liTmpInt2 + 1);
        }

        /// <summary>
        /// Adds the number of occurrences of c to intNumberParCount by finding the first one and
        /// recursing on the text after it, one level per occurrence. It never resets the counter,
        /// so callers set it to zero first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CountChar(System.String astrexpr, char c)
        {
            int liTmpInt = astrexpr.IndexOf(c);
            if (liTmpInt >= 0)
            {
                intNumberParCount++;
                CountChar(astrexpr.Substring(liTmpInt + 1), c);
            }
        }

        /// <summary>
        /// Each stage reads the okResult left by the one before. Division runs before
        /// multiplication and subtraction before addition, each from left to right, so "8/2*4"
        /// gives 16 and "1-2+3" gives 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EvaluateSimple(System.String astrexpr)
        {
            EvaluatePercent(astrexpr);
            EvaluateDivision(okResult);
            EvaluateMultiplication(okResult);
            EvaluateSubtraction(okResult);
            EvaluateAddition(okResult);
        }

        /// <summary>
        /// Replaces the leftmost "number%" by the number divided by 100 and recurses until no "%"
        /// is left. The value is not taken relative to the other operand: "200+10%" becomes
        /// "200+0.1". For "200*15%+1" the number is "15" after the last operator "*", the text
        /// becomes "200*0.15+1", and the next call finds no "%".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EvaluatePercent(System.String astrexpr)
        {
            intNumberParCount = 0;
            CountChar(astrexpr, '%');
            int intCount = intNumberParCount;

            System.String strTmpString = astrexpr.Trim();

            intNumberParCount = 0;
            CountChar(strTmpString, '%');
            // okResult is only written by the call that finds no "%", so the deepest recursive
            // call stores the fully rewritten text.
            if (intNumberParCount == 0)
            {
                okResult = strTmpString;
            }

            if (intCount > 0)
            {
                System.String strRTrimString = astrexpr.Trim();
                int liNumberRIndex = IndexOfChar(strRTrimString, '%');
                System.String strnLeftPart;
                // A "%" at the start has no number before it and is rejected.
                if (liNumberRIndex >= 1)
                    strnLeftPart = strRTrimString.Substring(0, liNumberRIndex);
                else throw new Exception("Sintax error!");

                int liIndex1 = LastIndexOfChar(strnLeftPart, '/');
                int liIndex2 = LastIndexOfChar(strnLeftPart, '*');
                int liIndex3 = LastIndexOfChar(strnLeftPart, '-');
                int liIndex4 = LastIndexOfChar(strnLeftPart, '+');
                ArrayList arr = new ArrayList() { liIndex1, liIndex2, liIndex3, liIndex4 };

                int liMaxIndexLeft = MaxIndex(arr);
                if (liMaxIndexLeft < 0) liMaxIndexLeft = 0;

                System.String strRightPart;
                System.String strNumber1;

                // MaxIndex gives 0 both when the left part has no operator and when its only
                // operator is a leading sign, so the whole left part, sign included, becomes the
                // number: "-50%" gives -0.5.
                if (liMaxIndexLeft >= 1)
                {
                    // strNumber1 keeps everything up to and including the operator, so that
                    // operator stays in front of the spliced value.
                    strRightPart = strnLeftPart.Substring(liMaxIndexLeft + 1).Trim();
                    strNumber1 = strnLeftPart.Substring(0, liMaxIndexLeft + 1).Trim();
                }
                else
                {
                    strRightPart = strnLeftPart.Trim();
                    strNumber1 = "";
                }

                System.String srRightPart = "";
                // A "%" at the very end leaves the tail empty.
                if (liNumberRIndex < strRTrimString.Length - 1) srRightPart = strRTrimString.Substring(liNumberRIndex + 1).Trim();
                // PercentValue throws "Not numeric value!" if the text between the operator and
                // "%" holds anything but digits, "." or "," and a leading minus.
                double dlResult = PercentValue(strRightPart);
                strTmpString = strNumber1 + dlResult.ToString(strPlainNumber) + srRightPart;
                EvaluatePercent(strTmpString);
            }
        }

        /// <summary>
        /// Performs the leftmost division and recurses until no "/" remains. The left operand is
        /// the text after the last operator before "/", the right operand the text up to the first
        /// operator after it. For "1+6/3" the left part "1+6" splits into strNumber1 "1+" and the
        /// operand "6", the right part "3" has no operator, and the next call gets "1+2".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EvaluateDivision(System.String astrexpr)
        {
            intNumberParCount = 0;
            CountChar(astrexpr, '/');
            int intCount = intNumberParCount;
            System.String strTmpString = astrexpr.Trim();

            intNumberParCount = 0;
            CountChar(strTmpString, '/');
            if (intNumberParCount == 0)
            {
                okResult = strTmpString;
            }

            if (intCount > 0)
            {
                System.String strRTrimString = astrexpr.Trim();
                int liNumberRIndex = IndexOfChar(strRTrimString, '/');
                System.String strnLeftPart;
                // A "/" at index 0 or at the end has a missing operand and throws "Division
                // error!".
                if (liNumberRIndex >= 1)
                    strnLeftPart = strRTrimString.Substring(0, liNumberRIndex).Trim();
                else throw new Exception("Division error!");

                System.String strnRightPart;
                if (liNumberRIndex < strRTrimString.Length - 1)
                    strnRightPart = strRTrimString.Substring(liNumberRIndex + 1).Trim();
                else throw new Exception("Division error!");

                int liIndex1 = LastIndexOfChar(strnLeftPart, '/');
                int liIndex2 = LastIndexOfChar(strnLeftPart, '*');
                int liIndex3 = LastIndexOfChar(strnLeftPart, '-');
                int liIndex4 = LastIndexOfChar(strnLeftPart, '+');

                int liIndex5 = IndexOfChar(strnRightPart, '/');
                int liIndex6 = IndexOfChar(strnRightPart, '*');
                int liIndex7 = IndexOfChar(strnRightPart, '-');
                int liIndex8 = IndexOfChar(strnRightPart, '+');

                ArrayList arr = new ArrayList() { liIndex1, liIndex2, liIndex3, liIndex4 };
                int liMaxIndexLeft = MaxIndex(arr);
                // MaxIndex gives 0 both when no operator is found and when the only one is a
                // leading sign at index 0; either way -1 makes the whole left part the operand, so
                // "-6/3" divides -6 by 3.
                if (liMaxIndexLeft <= 0) liMaxIndexLeft = -1;

                ArrayList arrRight = new ArrayList() { liIndex5, liIndex6, liIndex7, liIndex8 };
                int liMinIndexRight = MinIndex(arrRight);
                // MinIndex likewise gives 0 when the right part has no operator, which leaves
                // strNumber2 empty and puts the whole right part in strNumber3; otherwise
                // strNumber2 is the operand and strNumber3 the rest starting with its operator, as
                // "3" and "/4" for the right part "3/4".
                if (liMinIndexRight <= 0) liMinIndexRight = 0;

                System.String strRightPart = strnLeftPart.Substring(liMaxIndexLeft + 1).Trim();
                System.String strNumber1 = strnLeftPart.Substring(0, liMaxIndexLeft + 1).Trim();
                System.String strNumber2 = strnRightPart.Substring(0, liMinIndexRight).Trim();
                System.String strNumber3 = strnRightPart.Substring(liMinIndexRight).Trim();

                bool bolNeg1 = false;
                bool bolNeg2 = false;
                if (strNumber2.Length > 0)
                    if (strNumber2.Substring(0, 1).Trim() == "-") bolNeg2 = true;

                double dlFirstNumber;
                if (strRightPart.Length > 0)
                {
                    dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strRightPart));
                }
                else if (strNumber1.Length > 0)
                {
                    dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber1));
                }
                else dlFirstNumber = 0;

                double dlSecondNumber;
                if (strNumber2.Length > 0)
                {
                    dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber2));
                }
                else if (strNumber3.Length > 0)
                {
                    // With no operator on the right, strNumber3 holds the divisor.
                    dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber3));
                }
                else
                    dlSecondNumber = 1;

                double dlValue = 0;
                // A zero divisor leaves dlValue at 0, so "5/0" is rewritten as "0" and no
                // exception is raised.
                if (dlSecondNumber != 0)
                {
                    if (bolNeg1 | bolNeg2)
                        dlValue = -1 * dlFirstNumber / dlSecondNumber;
                    else
                        dlValue = dlFirstNumber / dlSecondNumber;
                }

                // The spliced value uses the current culture, so it may contain "," as its decimal
                // separator. NormalizeDecimalSeparator reads either separator on the next pass.
                strTmpString = strNumber1 + dlValue.ToString(strPlainNumber) + strNumber3;
                // When strNumber2 is empty the divisor came from strNumber3, so strNumber3 is left
                // out instead of being appended a second time.
                if (strNumber2 == "")
                {
                    strTmpString = strNumber1 + dlValue.ToString(strPlainNumber);
                }

                // Each pass removes one "/", so the recursion ends once the last quotient is
                // spliced in.
                EvaluateDivision(strTmpString);
            }
        }

        /// <summary>
        /// Works like EvaluateDivision on the leftmost "*", but checks operands with IsNumeric. For
        /// "200*0.15+1" the operands are "200" and "0.15", the product 30 is spliced in and the
        /// next call gets "30+1". A "*" at the start or end throws "Error!".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EvaluateMultiplication(System.String astrexpr)
        {
            intNumberParCount = 0;
            CountChar(astrexpr, '*');
            int intCount = intNumberParCount;
            System.String strTmpString = astrexpr.Trim();

            intNumberParCount = 0;
            CountChar(strTmpString, '*');
            if (intNumberParCount == 0)
            {
                okResult = strTmpString;
            }

            if (intCount > 0)
            {
                System.String strRTrimString = astrexpr.Trim();
                int liNumberRIndex = IndexOfChar(strRTrimString, '*');
                System.String strnLeftPart;
                if (liNumberRIndex >= 1)
                    strnLeftPart = strRTrimString.Substring(0, liNumberRIndex).Trim();
                else throw new Exception("Error!");

                System.String strnRightPart;
                if (liNumberRIndex < strRTrimString.Length - 1)
                    strnRightPart = strRTrimString.Substring(liNumberRIndex + 1).Trim();
                else throw new Exception("Error!");

                int liIndex1 = LastIndexOfChar(strnLeftPart, '/');
                int liIndex2 = LastIndexOfChar(strnLeftPart, '*');
                int liIndex3 = LastIndexOfChar(strnLeftPart, '-');
                int liIndex4 = LastIndexOfChar(strnLeftPart, '+');

                int liIndex5 = IndexOfChar(strnRightPart, '/');
                int liIndex6 = IndexOfChar(strnRightPart, '*');
                int liIndex7 = IndexOfChar(strnRightPart, '-');
                int liIndex8 = IndexOfChar(strnRightPart, '+');

                ArrayList arr = new ArrayList() { liIndex1, liIndex2, liIndex3, liIndex4 };
                int liMaxIndexLeft = MaxIndex(arr);
                if (liMaxIndexLeft <= 0) liMaxIndexLeft = -1;

                ArrayList arrRight = new ArrayList() { liIndex5, liIndex6, liIndex7, liIndex8 };
                int liMinIndexRight = MinIndex(arrRight);
                if (liMinIndexRight <= 0) liMinIndexRight = 0;

                System.String strRightPart = strnLeftPart.Substring(liMaxIndexLeft + 1).Trim();
                System.String strNumber1 = strnLeftPart.Substring(0, liMaxIndexLeft + 1).Trim();
                System.String strNumber2 = strnRightPart.Substring(0, liMinIndexRight).Trim();
                System.String strNumber3 = strnRightPart.Substring(liMinIndexRight).Trim();

                bool bolNeg1 = false;
                bool bolNeg2 = false;
                if (strNumber2.Length > 0)
                    if (strNumber2.Substring(0, 1).Trim() == "-") bolNeg2 = true;

                double dlFirstNumber;
                if (strRightPart.Length > 0)
                {
                    // An operand that fails IsNumeric holds a character PercentValue also rejects,
                    // so this branch ends in its "Not numeric value!" exception rather than a
                    // FormatException.
                    if (IsNumeric(strRightPart))
                        dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strRightPart));
                    else
                        dlFirstNumber = PercentValue(strRightPart);
                }
                else if (strNumber1.Length > 0)
                {
                    if (IsNumeric(strNumber1))
                        dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber1));
                    else
                        dlFirstNumber = PercentValue(strNumber1);
                }
                else
                    dlFirstNumber = 0;

                double dlSecondNumber;
                if (strNumber2.Length > 0)
                {
                    if (IsNumeric(strNumber2))
                        dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber2));
                    else
                        dlSecondNumber = PercentValue(strNumber2);
                }
                else if (strNumber3.Length > 0)
                {
                    if (IsNumeric(strNumber3))
                        dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber3));
                    else
                        dlSecondNumber = PercentValue(strNumber3);
                }
                else
                    dlSecondNumber = 0;

                double dlValue = 0;
                // A zero factor skips the product and leaves 0, which equals the product anyway.
                if (dlSecondNumber != 0)
                {
                    if (bolNeg1 | bolNeg2)
                        dlValue = -1 * dlFirstNumber * dlSecondNumber;
                    else
                        dlValue = dlFirstNumber * dlSecondNumber;
                }

                strTmpString = strNumber1 + dlValue.ToString(strPlainNumber) + strNumber3;
                if (strNumber2 == "")
                {
                    strTmpString = strNumber1 + dlValue.ToString(strPlainNumber);
                }

                EvaluateMultiplication(strTmpString);

            }
        }

        /// <summary>
        /// Performs the leftmost binary minus and recurses until only a leading sign, if any,
        /// remains. For "1-2-3" the first pass gives "-1-3"; the next skips the sign at index 0,
        /// takes the second "-" and yields "-4".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EvaluateSubtraction(System.String astrexpr)
        {
            // A minus right after "+" or "-" is the sign of the next number, as in "1+-3" left by
            // an earlier step: "+-" is a minus and "--" a plus.
            astrexpr = astrexpr.Replace("+-", "-").Replace("--", "+");
            intNumberParCount = 0;
            CountChar(astrexpr, '-');
            // Index of the first "-" in the trimmed text; 0 means the text starts with a sign
            // rather than an operator.
            int intTmpCount = IndexOfChar(astrexpr.Trim(), '-');

            int intCount = intNumberParCount;
            System.String strTmpString = astrexpr.Trim();

            intNumberParCount = 0;
            CountChar(strTmpString, '-');
            // A leading minus is not counted as an operator, so "-4" counts 0 and ends the
            // recursion while "-1-3" counts 1.
            if (intTmpCount == 0)
            {
                intNumberParCount--;
            }
            intCount = intNumberParCount;

            if (intNumberParCount == 0)
            {
                okResult = strTmpString;
            }

            if (intCount > 0)
            {
                System.String strRTrimString = astrexpr.Trim();
                int liNumberRIndex = IndexOfChar(strRTrimString, '-');
                // Skips a leading sign and takes the next "-" as the operator.
                if (liNumberRIndex == 0)
                    liNumberRIndex = SecondIndexOfChar(strRTrimString, '-');

                System.String strnLeftPart;
                if (liNumberRIndex >= 1)
                    strnLeftPart = strRTrimString.Substring(0, liNumberRIndex).Trim();
                else
                    strnLeftPart = strRTrimString.Substring(0, liNumberRIndex).Trim();

                System.String strnRightPart;
                // A "-" at the end has no right operand and throws "Error!".
                if (liNumberRIndex < strRTrimString.Length - 1)
                    strnRightPart = strRTrimString.Substring(liNumberRIndex + 1).Trim();
                else throw new Exception("Error!");

                int liIndex1 = LastIndexOfChar(strnLeftPart, '/');
                int liIndex2 = LastIndexOfChar(strnLeftPart, '*');
                int liIndex3 = LastIndexOfChar(strnLeftPart, '-');
                int liIndex4 = LastIndexOfChar(strnLeftPart, '+');

                int liIndex5 = IndexOfChar(strnRightPart, '/');
                int liIndex6 = IndexOfChar(strnRightPart, '*');
                int liIndex7 = IndexOfChar(strnRightPart, '-');
                int liIndex8 = IndexOfChar(strnRightPart, '+');

                ArrayList arr = new ArrayList() { liIndex1, liIndex2, liIndex3, liIndex4 };
                int liMaxIndexLeft = MaxIndex(arr);
                // As in EvaluateDivision, 0 or no operator makes the whole left part the operand,
                // so in "-1-3" the sign stays with 1.
                if (liMaxIndexLeft <= 0) liMaxIndexLeft = -1;

                ArrayList arrRight = new ArrayList() { liIndex5, liIndex6, liIndex7, liIndex8 };
                int liMinIndexRight = MinIndex(arrRight);
                if (liMinIndexRight <= 0) liMinIndexRight = 0;

                System.String strRightPart = strnLeftPart.Substring(liMaxIndexLeft + 1).Trim();
                System.String strNumber1 = strnLeftPart.Substring(0, liMaxIndexLeft + 1).Trim();
                System.String strNumber2 = strnRightPart.Substring(0, liMinIndexRight).Trim();
                System.String strNumber3 = strnRightPart.Substring(liMinIndexRight).Trim();

                double dlFirstNumber = 0;
                if (strRightPart.Length > 0)
                {
                    if (IsNumeric(strRightPart))
                        dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strRightPart));
                    else
                        dlFirstNumber = PercentValue(strRightPart);
                }
                else if (strNumber1.Length > 0)
                {
                    if (IsNumeric(strNumber1))
                        dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber1));
                    else
                        dlFirstNumber = PercentValue(strNumber1);
                }

                double dlSecondNumber = 0;
                if (strNumber2.Length > 0)
                {
                    if (IsNumeric(strNumber2))
                        dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber2));
                    else
                        dlSecondNumber = PercentValue(strNumber2);
                }
                else if (strNumber3.Length > 0)
                {
                    if (IsNumeric(strNumber3))
                        dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber3));
                    else
                        dlSecondNumber = PercentValue(strNumber3);
                }

                double dlValue = 0;
                dlValue = dlFirstNumber - dlSecondNumber;

                // A negative result keeps its minus, so "2-5+1" becomes "-3+1", which the next
                // call sees as a signed number with nothing left to subtract.
                strTmpString = strNumber1 + dlValue.ToString(strPlainNumber) + strNumber3;

                if (strNumber2 == "")
                {
                    strTmpString = strNumber1 + dlValue.ToString(strPlainNumber);
                }

                EvaluateSubtraction(strTmpString);
            }
        }

        /// <summary>
        /// Performs the leftmost "+" with the same split as the other stages and recurses until
        /// none remains. For "-1+3" the leading "-" stays with the left operand and the text
        /// becomes "2". A "+" at the start or end throws "Error!".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EvaluateAddition(System.String astrexpr)
        {
            intNumberParCount = 0;
            CountChar(astrexpr, '+');
            int intCount = intNumberParCount;
            System.String strTmpString = astrexpr.Trim();

            intNumberParCount = 0;
            CountChar(strTmpString, '+');
            if (intNumberParCount == 0)
            {
                okResult = strTmpString;
            }

            if (intCount > 0)
            {
                System.String strRTrimString = astrexpr.Trim();
                int liNumberRIndex = IndexOfChar(strRTrimString, '+');

                System.String strnLeftPart;
                if (liNumberRIndex >= 1)
                    strnLeftPart = strRTrimString.Substring(0, liNumberRIndex).Trim();
                else throw new Exception("Error!");

                System.String strnRightPart;
                if (liNumberRIndex < strRTrimString.Length - 1)
                    strnRightPart = strRTrimString.Substring(liNumberRIndex + 1).Trim();
                else throw new Exception("Error!");

                int liIndex1 = LastIndexOfChar(strnLeftPart, '/');
                int liIndex2 = LastIndexOfChar(strnLeftPart, '*');
                int liIndex3 = LastIndexOfChar(strnLeftPart, '-');
                int liIndex4 = LastIndexOfChar(strnLeftPart, '+');

                int liIndex5 = IndexOfChar(strnRightPart, '/');
                int liIndex6 = IndexOfChar(strnRightPart, '*');
                int liIndex7 = IndexOfChar(strnRightPart, '-');
                int liIndex8 = IndexOfChar(strnRightPart, '+');

                ArrayList arr = new ArrayList() { liIndex1, liIndex2, liIndex3, liIndex4 };
                int liMaxIndexLeft = MaxIndex(arr);
                if (liMaxIndexLeft <= 0) liMaxIndexLeft = -1;

                ArrayList arrRight = new ArrayList() { liIndex5, liIndex6, liIndex7, liIndex8 };
                int liMinIndexRight = MinIndex(arrRight);
                if (liMinIndexRight <= 0) liMinIndexRight = 0;

                System.String strRightPart = strnLeftPart.Substring(liMaxIndexLeft + 1).Trim();
                System.String strNumber1 = strnLeftPart.Substring(0, liMaxIndexLeft + 1).Trim();
                System.String strNumber2 = strnRightPart.Substring(0, liMinIndexRight).Trim();
                System.String strNumber3 = strnRightPart.Substring(liMinIndexRight).Trim();

                double dlFirstNumber = 0;
                if (strRightPart.Length > 0)
                {
                    if (IsNumeric(strRightPart))
                        dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strRightPart));
                    else
                        dlFirstNumber = PercentValue(strRightPart);
                }
                else if (strNumber1.Length > 0)
                {
                    if (IsNumeric(strNumber1))
                        dlFirstNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber1));
                    else
                        dlFirstNumber = PercentValue(strNumber1);
                }

                double dlSecondNumber = 0;
                if (strNumber2.Length > 0)
                {
                    if (IsNumeric(strNumber2))
                        dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber2));
                    else
                        dlSecondNumber = PercentValue(strNumber2);
                }
                else if (strNumber3.Length > 0)
                {
                    if (IsNumeric(strNumber3))
                        dlSecondNumber = Convert.ToDouble(NormalizeDecimalSeparator(strNumber3));
                    else
                        dlSecondNumber = PercentValue(strNumber3);
                }

                double dlValue = 0;
                dlValue = dlFirstNumber + dlSecondNumber;

                strTmpString = strNumber1 + dlValue.ToString(strPlainNumber) + strNumber3;

                if (strNumber2 == "")
                {
                    strTmpString = strNumber1 + dlValue.ToString(strPlainNumber);
                }

                EvaluateAddition(strTmpString);

            }
            else
            {
                // With no "+" left the text is the final result; PercentValue is called only for
                // its check, so text that is not a plain number throws and EvaluationResult
                // reports an error, while its return value is discarded.
                if (!(IsNumeric(astrexpr)))
                {
                    PercentValue(astrexpr);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double PercentValue(System.String astrexpr)
        {
            bool bolAddFlag = true;
            double dlReturn = 0;

            for (int inti = 0; inti <= astrexpr.Length - 1; inti++)
            {
                System.String strTmp = astrexpr.Substring(inti, 1);
                if ((!(inti == 0 && strTmp == "-")))
                {
                    if (!(char.IsDigit(strTmp.ToCharArray()[0])) && (!(strTmp == ".")) && (!(strTmp == ",")))
                    {
                        bolAddFlag = false;
                    }
                }
            }
            if (bolAddFlag)
            {
                dlReturn = (Convert.ToDouble(NormalizeDecimalSeparator(astrexpr))) / 100;
            }
            else
                throw new Exception("Not numeric value!");
            return dlReturn;
        }

        /// <summary>
        /// Returns the largest entry that is not -1, or 0 when every entry is -1, so "not found"
        /// and "found at index 0" give the same result and callers treat both alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int MaxIndex(ArrayList aListOfNumbers)
        {
            int intReturnValue = 0;
            foreach (int intValue in aListOfNumbers)
            {
                if (intValue != -1)
                    if (intReturnValue <= intValue) intReturnValue = intValue;
            }
            return intReturnValue;
        }

        /// <summary>
        /// Returns the smallest entry that is not -1, or 0 when every entry is -1; starting from
        /// MaxIndex makes the start value one of the found entries. For { -1, 4, 2, -1 } the result
        /// is 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int MinIndex(ArrayList aListOfNumbers)
        {
            int intReturnValue = MaxIndex(aListOfNumbers);

            foreach (int intValue in aListOfNumbers)
            {
                if (intValue != -1)
                    if (intReturnValue >= intValue) intReturnValue = intValue;
            }
            return intReturnValue;
        }

        /// <summary>
        /// Checks only the characters, not their order: digits, "-", space, "." and "," are
        /// accepted anywhere, so "1-2" and the empty string pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsNumeric(System.String astrValue)
        {
            foreach (char c in astrValue.ToCharArray())
            {
                if ((c != '-') && (c != ' ') && (c != '.') && (c != ',') && (!(char.IsDigit(c))))
                    return false;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.String NormalizeDecimalSeparator(System.String astrexpr)
        {
            System.String strDecNumberSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            int d = astrexpr.IndexOf('.');
            int d2 = astrexpr.IndexOf(',');
            System.String strRetValue;
            if (d >= 0)
            {
                strRetValue = astrexpr.Replace(".", strDecNumberSeparator);
            }
            else
                if (d2 >= 0)
                {
                    strRetValue = astrexpr.Replace(",", strDecNumberSeparator);
                }
                else
                    strRetValue = astrexpr;

            return strRetValue;
        }
    }
}
