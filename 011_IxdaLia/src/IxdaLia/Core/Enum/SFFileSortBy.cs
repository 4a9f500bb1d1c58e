/*
 * Sort keys for file listings, numbered from 1, so zero has no name.
 */
namespace IxdaLia.Core.Enum
{
    public enum SFFileSortBy
    {
        SFFileSortByName = 1,
        SFFileSortByKind = 2,
        SFFileSortBySize = 3,
        SFFileSortByCreatedDate = 4,
        SFFileSortByModifiedDate = 5,
    }
}
