/*
 * Carries a share action type and an account name as the payload of an invite push.
 */
using IxdaLia.DataContract.IdeaPillsShared;

namespace IxdaLia.Infrastructure.PushHub {
	public class IdeaPillsArgs
	{
		public SharedIdeaPillShareActionEnum Type { get; set; }

		public string Account { get; set; }
	}
}
