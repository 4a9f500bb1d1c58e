// Stands in for IxdaLia.Framework.Network's SFNetworkAgent, the account sign-in agent: it holds the
// signed-in account's token and uid; the sign-in exchange is a plain stand-in that signs nobody in.
namespace IxdaLia.Framework.Network
{
    public class SFNetworkAgent
    {
        public static SFNetworkAgent Ins { get; } = new SFNetworkAgent();

        public string Token { get; set; }

        public string Uid { get; set; }

        /// <summary>
        /// Exchanges a sign-in ticket for a token; no account service here, so the body stays empty.
        /// </summary>
        public void GetTokenFromTicket(string ticket, string secret, out string body)
        {
            body = string.Empty;
        }
    }
}
