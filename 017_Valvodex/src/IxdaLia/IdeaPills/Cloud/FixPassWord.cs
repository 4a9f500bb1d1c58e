namespace IxdaLia.IdeaPills.Cloud
{
    static class FixPassWord
    {
        /// <summary>
        /// The fixed user id stored when the signed-in user changed, the same one HandleLogout
        /// stores, so that no later login matches it.
        /// </summary>
        public static string GetFixStr()
        {
            return "default";
        }
    }
}
