namespace IxdaLia.Modules.Preference
{
    public partial class SFUserAgreementMsg
    {
        /// <summary>
        /// Shows the one agreement window, opening a new one once the last was closed.
        /// </summary>
        public static void UserAgreementShow()
        {
            if (userAgreementMsg == null)
            {
                userAgreementMsg = new SFUserAgreementMsg();
                userAgreementMsg.Closed += (s, e) => userAgreementMsg = null;
            }
            userAgreementMsg.Show();
            userAgreementMsg.Activate();
        }
    }
}
