/*
 * Numbers update outcomes zero to four, with zero meaning unknown.
 */
namespace IxdaLia.DataContract.IdeaPills
{

    public enum UpdateResult
    {
        UpdateResultUnknown = 0,
        UpdateResultAdded = 1,
        UpdateResultRemoved = 2,
        UpdateResultUpdated = 3,
        UpdateResultNotChange = 4
    };

}
