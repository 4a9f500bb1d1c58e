/*
 * Contract for filling a context menu from the sidebar view type, the current selection and
 * whether a virtual album is open; the second overload also takes a function that supplies extra
 * menu items.
 */
using System.Collections.Generic;
using IxdaLia.Core.Model;

namespace IxdaLia.ContextMenus
{
    public interface IRightMenuClick
    {
        void AddMenuItem(System.Windows.Controls.ContextMenu rightMenu, IxdaLia.UICommon.Enums.SideBarViewType sideBarViewType, List<BaseModel> selectedModels, bool isInVirtualAlbum);

        void AddMenuItem(System.Windows.Controls.ContextMenu rightMenu, IxdaLia.UICommon.Enums.SideBarViewType sideBarViewType, List<BaseModel> selectedModels, System.Func<IList<System.Windows.Controls.MenuItem>> fun, bool isInVirtualAlbum);
    }
}
