/*
 * Lets an implementer add its own items to a WPF context menu. It is given the sidebar view type
 * that is showing and the list of currently selected models.
 */
using IxdaLia.Core.Model;
using IxdaLia.UICommon.Enums;
using System.Collections.Generic;
using System.Windows.Controls;
namespace IxdaLia.ContextMenus {
	public interface IRightMenuClick {
		void AddMenuItem(global::System.Windows.Controls.ContextMenu rightMenu, global::IxdaLia.UICommon.Enums.SideBarViewType sideBarViewType, global::System.Collections.Generic.List<global::IxdaLia.Core.Model.BaseModel> selectedModels);
	}
}
