using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// List view of the suite's media lists; its look comes from the views' styles.
    /// </summary>
    public partial class SFListView : ListView
    {
    }
}
