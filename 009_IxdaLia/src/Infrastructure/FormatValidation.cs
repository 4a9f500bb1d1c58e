using System.Text.RegularExpressions;

namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Account name checks of the sign-in and invitation forms.
    /// </summary>
    public static class FormatValidation
    {
        public static bool VerifyEmailFormat(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// isMobile: a mainland mobile number (11 digits starting with 1); otherwise the general
        /// phone rule of FormatValidations.
        /// </summary>
        public static bool VerifyPhoneFormat(string phone, bool isMobile)
        {
            if (isMobile)
            {
                return phone != null && Regex.IsMatch(phone, @"^1\d{10}$");
            }
            return FormatValidations.VerifyPhoneFormat(phone);
        }
    }
}
