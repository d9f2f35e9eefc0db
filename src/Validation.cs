/*
 * Static checks for user input, each reporting whether a value is present, matches an allowed
 * character set, or parses as a number; one also pulls a birth date and sex out of an ID number.
 * Most string checks share one shape: null fails, input that is empty after trimming passes, and
 * the character-set checks require every trimmed character to appear in their allowed string. The
 * methods are independent except ValidateInt, which calls ValidateNumber first. Other helpers
 * compare two strings and turn a dotted IPv4 address into a number.
 */
using System;
using System.Linq;
using System.Text;

namespace com.solletra.project.module.utility
{
    /// <summary>
    /// 信息检查
    /// </summary>
    public class Validation
    {
        #region 是否值为Null

        /// <summary>
        /// 是否值为Null
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateNull(string input)
        {
            // Returns true only when the input has at least one non-whitespace character; null, ""
            // and "   " all return false.
            if (input != null)
            {
                string strSource = input.Trim();
                if (strSource.Length > 0 && strSource != "")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        #region 字符串的Email格式

        /// <summary>
        /// 是否满足Email格式
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateEmail(string input)
        {
            if (input != null)
            {
                string str = input.Trim();
                if (str.Length == 0 || str == "") //为"",则认为通过
                {
                    return true;
                }
                if (str.IndexOf('@') > 0 && str.IndexOf('.') > 0)
                {//判断@出现的位置，以及是否有"."
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
        }

        #endregion

        #region 判断字符是否为a-z A-Z 0-9

        /// <summary>
        /// 判断字符是否为a-z A-Z 0-9
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateChar(string input)
        {
            if (input != null)
            {
                string charstr = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLNMOPQRSTUVWXYZ0123456789";

                string str = input.Trim();
                if (str.Length == 0 || str == "") //为"",则认为通过
                {
                    return true;
                }
                char[] charin = str.ToCharArray();

                foreach (char ch in charin)
                {
                    // A single character outside charstr rejects the whole string, e.g. "ab-1"
                    // fails on '-', while "ab1" passes.
                    if (ch == '\0' || charstr.IndexOf(ch) == -1)
                    {
                        return false; //not right
                    }
                }
                return true;
            }
            else
                return false;
        }

        #endregion

        #region 判断字符串是否为帐户格式（a-z A-z 0-9 "." "_"）,首位不能是"."

        /// <summary>
        /// 判断字符串是否为帐户格式（a-z A-Z 0-9 "." "_"）,首位不能是"."
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateAccount(string input)
        {
            if (input != null)
            {
                string charstr = "._abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLNMOPQRSTUVWXYZ0123456789";

                string str = input.Trim();
                if (str.Length == 0 || str == "") //为"",则认为通过
                {
                    return true;
                }
                // Besides the first character, the last one may not be '.' either: "a.b" passes,
                // ".ab" and "ab." fail.
                if (str[str.Length - 1] == '.' || str[0] == '.')
                {
                    return false;
                }
                char[] charin = str.ToCharArray();

                foreach (char ch in charin)
                {
                    if (ch == '\0' || charstr.IndexOf(ch) == -1)
                    {
                        return false; //not right
                    }
                }
                return true;
            }
            else
                return false;
        }

        #endregion

        #region 判断字符是否为0-9的数字

        /// <summary>
        /// 判断字符是否为0-9的数字
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateNumber(string input)
        {
            if (input != null)
            {
                // Only ASCII digits count, so signs and decimal points fail: "-5" and "1.0" return
                // false.
                string charstr = "0123456789";

                string str = input.Trim();
                if (str.Length == 0 || str == "") //为"",则认为通过
                {
                    return true;
                }
                char[] charin = str.ToCharArray();

                foreach (char ch in charin)
                {
                    if (ch == '\0' || charstr.IndexOf(ch) == -1)
                    {
                        return false; //not right
                    }
                }
                return true;
            }
            else
                return false;
        }


        #endregion

        #region 判断字符串是否为数字，而且是Int32变量的取值范围

        /// <summary>
        /// 判断字符串是否为数字，而且是Int32变量的取值范围
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateInt(string input)
        {
            if (ValidateNumber(input))
            {
                try
                {
                    // input is untrimmed here while ValidateNumber trimmed it, so "   " passes
                    // ValidateNumber but Convert.ToInt32 throws on it and the result is false.
                    if (input.Length == 0 || input == "")
                        return true;
                    // Digits alone can exceed Int32: "2147483647" converts, "2147483648" overflows
                    // and the catch returns false; the parsed value is discarded.
                    Convert.ToInt32(input);
                    return true;
                }
                catch (Exception) { return false; }
            }
            else
                return false;
        }
        #endregion

        #region 判断是否为null/-1

        /// <summary>
        /// 判断是否为null/-1
        /// </summary>
        /// <param name="input">对象值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateNullInt(int ?input)
        {
            // int? has no Convert.ToInt32 overload of its own, so it is boxed to object and a null
            // argument converts to 0; only -1 therefore returns false.
            int iNumber = Convert.ToInt32(input);
            if (iNumber == -1)
                return false;
            else
                return true;
        }
        #endregion

        /// <summary>
        /// 判断字符串是否为数字，而且是double变量的取值范围
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateDouble(string input)
        {
            if (input != null)
            {
                try
                {
                    string str = input.Trim();
                    if (str.Length == 0 || str == "")
                        return true;
                    Convert.ToDouble(str);
                    return true;
                }
                catch (Exception) { return false; }
            }
            else
                return false;
        }

        #region 判断字符串是否为Key的a-z A-Z 0-9 "-" "_" "."

        /// <summary>
        /// 判断字符串是否为Key的a-z A-Z 0-9 "-" "_" "."
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <returns>成功:true;失败:false</returns>
        public static bool ValidateKey(string input)
        {
            if (input != null)
            {
                // Unlike ValidateAccount, '.' may also start or end the key and '-' is allowed:
                // ".a-b." passes.
                string charstr = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLNMOPQRSTUVWXYZ0123456789-_.";

                string str = input.Trim();
                if (str.Length == 0 || str == "") //为"",则认为通过
                {
                    return true;
                }
                char[] charin = str.ToCharArray();

                foreach (char ch in charin)
                {
                    if (ch == '\0' || charstr.IndexOf(ch) == -1)
                    {
                        return false; //not right
                    }
                }
                return true;
            }
            else
                return false;
        }

        #endregion

        #region 判断身份证号是否合法

        /// <summary>
        /// 判断身份证号是否合法
        /// </summary>
        /// <param name="input">字符串值</param>
        /// <param name="sex">性别</param>
        /// <returns>日期</returns>
        public static DateTime ValidateIDNumber(string input, out string sex)
        {
            sex = "M";
            // DateTime.MinValue is returned for every rejected input,
            // so callers must test for it. sex stays "M" unless a parity digit sets it to "F".
            DateTime result = DateTime.MinValue;
            if (input != null)
            {
                // 'X' is accepted at any position here; an 'X' inside the date digits is later
                // caught as a parse failure.
                string charstr = "0123456789X";

                string str = input.Trim();
                if (str.Length == 0 || str == "") //为"",则认为通过
                {
                    return result;
                }
                char[] charin = str.ToCharArray();

                foreach (char ch in charin)
                {
                    if (ch == '\0' || charstr.IndexOf(ch) == -1)
                    {
                        return result; //not right
                    }
                }
                // A 15-character number keeps a two-digit year at positions 6–7 with "19"
                // prefixed, month at 8–9 and day at 10–11; position 14 decides the sex.
                if (str.Length == 15)
                {
                    StringBuilder strTag = new StringBuilder("19");
                    strTag.Append(str[6]);
                    strTag.Append(str[7]);
                    try
                    {
                        // Convert.ToInt32 of a char returns its UTF-16 code, and the codes of
                        // '0'–'9' are 48–57, so the code's parity matches the digit's: '4' (52)
                        // sets "F", '7' (55) leaves "M", and 'X' (88) counts as even.
                        if (Convert.ToInt32(str[14]) % 2 == 0)
                            sex = "F";
                        // An impossible month or day makes the DateTime constructor throw and the
                        // catch returns DateTime.MinValue; sex may already have been set to "F" by
                        // then.
                        result = new DateTime(Convert.ToInt32(strTag.ToString()), Convert.ToInt32(str.Substring(8, 2)), Convert.ToInt32(str.Substring(10, 2)));
                        return result;
                    }
                    catch (Exception)
                    {
                        return result;
                    }
                }
                // An 18-character number holds a four-digit year at positions 6–9, month at 10–11
                // and day at 12–13, with the sex digit at position 16.
                if (str.Length == 18)
                {
                    try
                    {
                        if (Convert.ToInt32(str[16]) % 2 == 0)
                            sex = "F";
                        result = new DateTime(Convert.ToInt32(str.Substring(6, 4)), Convert.ToInt32(str.Substring(10, 2)), Convert.ToInt32(str.Substring(12, 2)));
                        return result;
                    }
                    catch (Exception)
                    {
                        return result;
                    }
                }
                // Lengths other than 15 and 18 fall through to MinValue after passing the
                // character check.
                return result;
            }
            else
                return result;
        }

        #endregion

        #region 字符串比较

        /// <summary>
        /// 字符串比较
        /// </summary>
        /// <param name="str1">字符串值</param>
        /// <param name="str2">字符串值</param>
        /// <returns>相同:true;不相同:false</returns>
        public static bool Compare(string str1,string str2)
        {
            // Null on either side returns false, so two null strings are not equal here.
            if (str1 == null || str2 == null)
            {
                return false;
            }
            // String.Compare with ignoreCase false is case-sensitive but culture-aware, so "a" and
            // "A" differ.
            if ( String.Compare(str1,str2,false) == 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 将IP地址转换为双精度数
        /// <summary>
        /// 将IP地址转换为双精度数
        /// </summary>
        /// <param name="ip">IP地址</param>
        public static double GetIPNumberByString(string ip )
        {
           string []str;
                    long a,b,c,d,e;
                    // The address needs at least four dot-separated parts, else indexing str[3]
                    // throws; parts past the fourth are ignored and non-numeric parts make
                    // Convert.ToInt64 throw.
                    str=ip.Split('.');  
                    a=Convert.ToInt64(str[0]);
                    b=Convert.ToInt64(str[1]);
                    c=Convert.ToInt64(str[2]);
                    d=Convert.ToInt64(str[3]);
                    e=a*256*256*256+b*256*256+c*256+d-1;
            return Convert.ToDouble(e);
        }
        #endregion
    }
}
