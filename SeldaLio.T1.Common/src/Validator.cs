/*
 * Checks strings and objects for numeric form using regular expressions and length limits; the
 * object overloads test the ToString() text.
 */
using System;
using System.Net.Mail;
using System.Text.RegularExpressions;
namespace SeldaLio.T1.Common
{
	public class Validator
	{

        /// <summary>
        /// 判断给定的对象是否是Int32范围内的数字
        /// </summary>
        public static bool IsNumeric(Object expression)
        {
            if (expression != null)
                return IsNumeric(expression.ToString());

            return false;
        }
        public static bool IsNumeric(String expression)
        {
            if (expression != null)
            {
                String str = expression;
                // Accepts 1 to 11 characters made of an optional leading minus, digits and at most
                // one decimal point, so 1.5 passes.
                if (str.Length > 0 && str.Length <= 11 && Regex.IsMatch(str, "^[-]?[0-9]*[.]?[0-9]*$"))
                {
                    // The length checks keep whole numbers near the Int32 range: 999999999 passes
                    // at nine characters, 1999999999 passes because a ten-character value must
                    // start with 1, 2000000000 fails, and -1999999999 passes at eleven characters.
                    if ((str.Length < 10) || (str.Length == 10 && str[0] == '1') || (str.Length == 11 && str[0] == '-' && str[1] == '1'))
                        return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// 判断给定的字符串(strNumber)是否是数值型。
        /// </summary>
        public static bool IsDouble(object expression)
        {
            if (expression != null)
                return Regex.IsMatch(expression.ToString(), @"^([0-9])[0-9]*(\.\w*)?$");

            return false;
        }

        /// <summary>
        /// 判断字符串数组中的每一项是否都是数字
        /// </summary>
        public static bool IsNumericArray(string[] strNumber)
        {
            if (strNumber == null)
                return false;

            if (strNumber.Length < 1)
                return false;

            foreach (string id in strNumber)
            {
                if (!IsNumeric(id))
                    return false;
            }

            return true;
        }

	}
}
