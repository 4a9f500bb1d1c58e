using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace IxdaLia.Infrastructure
{
    public static class FormatValidations
    {
        /// <summary>
        /// 电话验证规则
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyPhoneFormat(string phone)
        {
            /*固话手机规则*/

            if (String.IsNullOrEmpty(phone)) return true;

            // Accepts an area code on its own, e.g. "010" or "0755".
            var firstReg = new Regex(@"^0\d{2,3}$");
            if (firstReg.IsMatch(phone))
                return true;
            // Accepts digits ending in a 7–8 digit number starting 1–9, with an optional area
            // code prefix; longer numbers of other countries pass too.
            var secReg = new Regex(@"^(0\d{2,3}-)?\d*[1-9]\d{6,7}$");
            return secReg.IsMatch(phone);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTextAllowed(string text)
        {
            // Rejects the characters Windows forbids in file names; a null text throws.
            var regex = new Regex(@"[\\/:\*\?""<>|]"); //用于检查正则表达式
            return !regex.IsMatch(text);
        }
    }
}
