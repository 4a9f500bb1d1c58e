/*
 * Toggles the starred state of the selection: the header and the flag are chosen once when the
 * menu is built and are passed to a star task on click.
 */
using IxdaLia.Core.Model;
using StarTasks;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ContextMenus.Collect
{
    class CollectMenuItem : MenuItem
    {
        private List<BaseModel> _selectedModels;
        public CollectMenuItem(List<BaseModel> selectedModels)
        {
            _selectedModels = selectedModels;
            bool isStar = false;
            Header = Application.Current.Resources["UnCollect"] as string;
            // Any unstarred model switches the item to Collect with isStar true; one starred and
            // one unstarred model give Collect, while all starred or an empty list keep UnCollect
            // with false.
            if (_selectedModels.Count > 0)
            {
                foreach (var baseModel in _selectedModels)
                {
                    if (!baseModel.IsStar)
                    {
                        Header = Application.Current.Resources["Collect"] as string;
                        isStar = true;
                    }
                }
            }

            this.Click += (s, e) =>
            {
                StarItemsTask task = new StarItemsTask(_selectedModels, isStar);
                task.Execute();
            };
        }
    }
}
