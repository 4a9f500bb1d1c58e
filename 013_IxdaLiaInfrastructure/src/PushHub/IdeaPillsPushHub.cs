/*
 * Static event hub: code anywhere in the process raises one of five events through its matching
 * static method, and every subscribed handler receives the argument. Only the invite and cancel
 * notifications pass a payload; the red-close, invalid-token and wiped-data events pass null.
 * Because the events are static, handlers stay attached and reachable until they are removed.
 */
namespace IxdaLia.Infrastructure.PushHub {
	public class IdeaPillsPushHub
	{
		public delegate void IdeaPillsPushEvent(object args);

		public static event IdeaPillsPushHub.IdeaPillsPushEvent Push_Invite_Event;

		public static event IdeaPillsPushHub.IdeaPillsPushEvent IdeaPillsSharedViewRedCloseEvent;

		public static event IdeaPillsPushHub.IdeaPillsPushEvent Push_InviteCancel_Event;

		public static event IdeaPillsPushHub.IdeaPillsPushEvent InvalidUserToken_Event;

		public static event IdeaPillsPushHub.IdeaPillsPushEvent CloudWipedData_Event;

		public static void OnIdeaPillsSharedViewRedClose()
		{
			// Copying the delegate to a local first keeps a handler that unsubscribes on another
			// thread, between the null check and the call, from causing a null reference.
			IdeaPillsPushHub.IdeaPillsPushEvent ideaPillsPushEvent = IdeaPillsPushHub.IdeaPillsSharedViewRedCloseEvent;
			if (ideaPillsPushEvent != null)
			{
				ideaPillsPushEvent(null);
			}
		}

		public static void InvalidUserTokenNotification()
		{
			IdeaPillsPushHub.IdeaPillsPushEvent invalidUserToken_Event = IdeaPillsPushHub.InvalidUserToken_Event;
			if (invalidUserToken_Event != null)
			{
				invalidUserToken_Event(null);
			}
		}

		public static void CloudWipedDataNotification()
		{
			IdeaPillsPushHub.IdeaPillsPushEvent cloudWipedData_Event = IdeaPillsPushHub.CloudWipedData_Event;
			if (cloudWipedData_Event != null)
			{
				cloudWipedData_Event(null);
			}
		}

		public static void IdeaPillsNotification(IdeaPillsArgs args)
		{
			IdeaPillsPushHub.IdeaPillsPushEvent push_Invite_Event = IdeaPillsPushHub.Push_Invite_Event;
			if (push_Invite_Event != null)
			{
				push_Invite_Event(args);
			}
		}

		public static void IdeaPillsSharedCancelNotification(object args)
		{
			IdeaPillsPushHub.IdeaPillsPushEvent push_InviteCancel_Event = IdeaPillsPushHub.Push_InviteCancel_Event;
			if (push_InviteCancel_Event != null)
			{
				push_InviteCancel_Event(args);
			}
		}
	}
}
