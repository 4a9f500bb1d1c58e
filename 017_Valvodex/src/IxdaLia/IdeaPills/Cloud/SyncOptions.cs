/*
 * Lists four sync choices; SyncAll is 0, so it is the default value.
 */
namespace IxdaLia.IdeaPills.Cloud
{
	public enum SyncOptions
	{
		SyncAll = 0,
		SyncPill = 1,
		SyncPillSort = 2,
		SyncAttachment = 3
	}
}
