using System;
using System.Globalization;
using NCalc;

namespace VxCAN_Utility_V1._0
{
    /// <summary>
    /// Evaluates the Math formula of an attribute with NCalc. AnalyzeRxData puts the raw value in
    /// place of every "x" before it calls EvaluateExpression, for example "x*0.1" becomes "200*0.1".
    /// </summary>
    public class VxMathCal
    {
        /// <summary>
        /// Throws when the formula cannot be parsed or evaluated, or when its result is not a number.
        /// </summary>
        public double EvaluateExpression(string MathExpression)
        {
            // ParseXML lowercases every formula, so built-in functions are matched without case
            // ("abs(x)" finds Abs). Whole numbers are computed as long and an overflow throws, so
            // 65535*65535 gives 4294836225 rather than a wrapped int.
            Expression expression = new Expression(MathExpression,
                ExpressionOptions.IgnoreCaseAtBuiltInFunctions | ExpressionOptions.LongAsDefault | ExpressionOptions.OverflowProtection);
            return Convert.ToDouble(expression.Evaluate(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True when the formula evaluates with a number in place of x; an empty formula is true.
        /// Never throws.
        /// </summary>
        public bool VerifyMath(string MathExpression)
        {
            if (string.IsNullOrEmpty(MathExpression))
            {
                return true;
            }
            try
            {
                EvaluateExpression(MathExpression.Replace("x", "1"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
