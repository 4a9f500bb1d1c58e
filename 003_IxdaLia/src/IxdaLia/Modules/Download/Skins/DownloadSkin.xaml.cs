using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model.File;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Download.ViewModels;
using IxdaLia.UICommon.Message;
using IxdaLia.UICommon.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using XmlHelper = IxdaLia.UICommon.Utils.XmlHelper;

namespace IxdaLia.Modules.Download.Skins
{
    public class DownloadSkin : ResourceDictionary, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        private Style fileNameHeaderStyle = null;
        private string fileSaveXML = null;

        private readonly double fileSizeColumnValue = 100;
        private readonly double fileExtColumnValue = 120;
        private readonly double fileMTimeColumnValue = 150;
        private readonly double fileCTimeColumnValue = 150;

        public DownloadSkin()
        {
        }

        #region EventHandling

        private void ItemAcceptsMouseClick(object sender, RoutedEventArgs e)
        {
            var filesShowModel = (sender as FrameworkElement).DataContext as SFFileShowModel;
            if (filesShowModel != null)
                ReportHelper.OpendirActionRecorder(filesShowModel.ModelType);
            e.Handled = true;
        }

        private void Item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var filesShowModel = (sender as FrameworkElement).DataContext as SFFileShowModel;
            if (filesShowModel != null && filesShowModel.IsEditing)
            {
                RenameTextBox_LostFocus(sender, e);
                return;
            }

            if (!(e.OriginalSource is Image)) return;
            var toggleButton = (sender as ToggleButton);
            if (toggleButton.IsChecked == false)
                toggleButton.IsChecked = true;
            else
                toggleButton.IsChecked = false;
        }

        private void ToggleButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void ToggleButton_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void RenameTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var filesShowModel = (sender as FrameworkElement).DataContext as SFFileShowModel;
            if (filesShowModel != null)
            {
                if (FilePathHelper.GetFileName(filesShowModel.Path) != filesShowModel.Name)
                {
                    if (string.IsNullOrWhiteSpace(filesShowModel.Name.Trim()) || FileNameBeginWithDotExit(filesShowModel.Name.Trim()) || !RenameFileOnDevice(filesShowModel))
                        filesShowModel.Name = FilePathHelper.GetFileName(filesShowModel.Path);
                    else
                    {
                        filesShowModel.Path = FilePathHelper.GetDirectoryName(filesShowModel.Path) + "/" + filesShowModel.Name;
                        ReportHelper.RenameMenuActionRecorder(filesShowModel.ModelType, GetSelectType(e));
                    }
                }
                filesShowModel.IsEditing = false;
            }
        }

        private int GetSelectType(RoutedEventArgs routedArgs)
        {
            var tempParent = routedArgs.OriginalSource as DependencyObject;
            while (tempParent is System.Windows.ContentElement)
                tempParent = LogicalTreeHelper.GetParent(tempParent);
            while (tempParent != null && !(tempParent is ListBoxItem) && !(tempParent is TreeViewItem))
                tempParent = System.Windows.Media.VisualTreeHelper.GetParent(tempParent);

            if (tempParent is ListBoxItem)
                return 0;
            else
                return 1;
        }

        private bool FileNameBeginWithDotExit(string name)
        {
            if (name.Substring(0, 1) == ".")
            {
                MsgBox.ShowMsg(Application.Current.Resources["FileNameBeginWithDotErr"] as string, Application.Current.Resources["ErrorTitle"] as string);
                return true;
            }
            return false;
        }

        private bool RenameFileOnDevice(SFFileShowModel filesShowModel)
        {
            bool result = false;
            try
            {
                result = FileOperationHelper.RenameFileOnDevice(filesShowModel.ModelType, filesShowModel.Path, filesShowModel.Name);
            }
            catch (Exception ex)
            {
                result = false;
                Log.Message(String.Format("Rename failed,err:\n{0}", ex.Message));
            }
            return result;
        }

        #endregion EventHandling Item

        #region Header

        private void ContextMenu_Initialized(object sender, EventArgs e)
        {
            if (File.Exists(fileSaveXML))
            {
                List<string> items = XmlHelper.QueryElementByFile(fileSaveXML);
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        if (item == "FileMTime")
                            fileModifyDateMenu.IsChecked = true;
                        if (item == "FileCTime")
                            fileCreateDateMenu.IsChecked = true;
                        if (item == "FileSize")
                            fileSizeMenu.IsChecked = true;
                        if (item == "FileType")
                            fileTypeMenu.IsChecked = true;
                    }
                    return;
                }
            }
            fileModifyDateMenu.IsChecked = true;
            fileCreateDateMenu.IsChecked = true;
            fileSizeMenu.IsChecked = true;
            fileTypeMenu.IsChecked = true;
        }

        private void GridViewHeaderRowPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            if (isInitialized)
                return;

            var downloadViewModel = (sender as FrameworkElement).DataContext as DownloadViewModel;
            if (downloadViewModel == null) return;
            isInitialized = true;

            if (downloadViewModel.CurrentModelType == SFModelType.SFIcloudDrive)
                fileSaveXML = string.Format("{0}\\IxdaLia\\Config\\iCloudDriveIxdaLia.xml", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            else
                fileSaveXML = string.Format("{0}\\IxdaLia\\Config\\DownloadViewIxdaLia.xml", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

            fileNameHeaderStyle = fileNameHeader.Style;
            if (File.Exists(fileSaveXML))
            {
                List<string> items = XmlHelper.QueryElementByFile(fileSaveXML);
                if (items != null)
                {
                    fileSize.Width = 0;
                    fileSizeHeader.Style = null;
                    fileSizeHeader.IsHitTestVisible = false;

                    fileType.Width = 0;
                    fileTypeHeader.Style = null;
                    fileTypeHeader.IsHitTestVisible = false;

                    fileModifyDateColumn.Width = 0;
                    fileModifyDateHeader.Style = null;
                    fileModifyDateHeader.IsHitTestVisible = false;

                    fileCreateDateColumn.Width = 0;
                    fileCreateDateHeader.Style = null;
                    fileCreateDateHeader.IsHitTestVisible = false;

                    foreach (var item in items)
                    {
                        if (item == "FileSize")
                        {
                            fileSize.Width = fileSizeColumnValue;
                            fileSizeHeader.Style = fileNameHeaderStyle;
                            fileSizeHeader.IsHitTestVisible = true;
                        }
                        if (item == "FileType")
                        {
                            fileType.Width = fileExtColumnValue;
                            fileTypeHeader.Style = fileNameHeaderStyle;
                            fileTypeHeader.IsHitTestVisible = true;
                        }
                        if (item == "FileMTime")
                        {
                            fileModifyDateColumn.Width = fileMTimeColumnValue;
                            fileModifyDateHeader.Style = fileNameHeaderStyle;
                            fileModifyDateHeader.IsHitTestVisible = true;
                        }
                        if (item == "FileCTime")
                        {
                            fileCreateDateColumn.Width = fileCTimeColumnValue;
                            fileCreateDateHeader.Style = fileNameHeaderStyle;
                            fileCreateDateHeader.IsHitTestVisible = true;
                        }
                    }
                    return;
                }
            }
            fileSize.Width = fileSizeColumnValue;
            fileSizeHeader.Style = fileNameHeaderStyle;
            fileType.Width = fileExtColumnValue;
            fileTypeHeader.Style = fileNameHeaderStyle;
            fileModifyDateColumn.Width = fileMTimeColumnValue;
            fileModifyDateHeader.Style = fileNameHeaderStyle;
            fileCreateDateColumn.Width = fileCTimeColumnValue;
            fileCreateDateHeader.Style = fileNameHeaderStyle;
        }

        private void fileSizeMenu_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                fileSize.Width = fileSizeColumnValue;
                fileSizeHeader.Style = fileNameHeaderStyle;
                fileSizeHeader.IsHitTestVisible = true;
            }
            else
            {
                fileSize.Width = 0;
                fileSizeHeader.Style = null;
                fileSizeHeader.IsHitTestVisible = false;
            }
            SaveColumnSettingToXml();
        }

        private void fileTypeMenu_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                fileType.Width = fileExtColumnValue;
                fileTypeHeader.Style = fileNameHeaderStyle;
                fileTypeHeader.IsHitTestVisible = true;
            }
            else
            {
                fileType.Width = 0;
                fileTypeHeader.Style = null;
                fileTypeHeader.IsHitTestVisible = false;
            }
            SaveColumnSettingToXml();
        }

        private void fileModifyDateMenu_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                fileModifyDateColumn.Width = fileMTimeColumnValue;
                fileModifyDateHeader.Style = fileNameHeaderStyle;
                fileModifyDateHeader.IsHitTestVisible = true;
            }
            else
            {
                fileModifyDateColumn.Width = 0;
                fileModifyDateHeader.Style = null;
                fileModifyDateHeader.IsHitTestVisible = false;
            }
            SaveColumnSettingToXml();
        }

        private void fileCreateDateMenu_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked)
            {
                fileCreateDateColumn.Width = fileCTimeColumnValue;
                fileCreateDateHeader.Style = fileNameHeaderStyle;
                fileCreateDateHeader.IsHitTestVisible = true;
            }
            else
            {
                fileCreateDateColumn.Width = 0;
                fileCreateDateHeader.Style = null;
                fileCreateDateHeader.IsHitTestVisible = false;
            }
            SaveColumnSettingToXml();
        }

        private void SaveColumnSettingToXml()
        {
            List<string> setting = new List<string>();
            if (fileSize.Width > 0)
                setting.Add("FileSize");
            if (fileType.Width > 0)
                setting.Add("FileType");
            if (fileModifyDateColumn.Width > 0)
                setting.Add("FileMTime");
            if (fileCreateDateColumn.Width > 0)
                setting.Add("FileCTime");
            XmlHelper.CreateElementByObjects(fileSaveXML, setting);
        }

        #endregion Header

        #region Initialize

        bool isInitialized;

        private bool _contentLoaded;

        private System.Windows.Controls.GridViewColumn fileName;

        private System.Windows.Controls.GridViewColumnHeader fileNameHeader;

        private System.Windows.Controls.GridViewColumn fileSize;

        private System.Windows.Controls.GridViewColumnHeader fileSizeHeader;

        private System.Windows.Controls.GridViewColumn fileType;

        private System.Windows.Controls.GridViewColumnHeader fileTypeHeader;

        private System.Windows.Controls.GridViewColumn fileModifyDateColumn;

        private System.Windows.Controls.GridViewColumnHeader fileModifyDateHeader;

        private System.Windows.Controls.GridViewColumn fileCreateDateColumn;

        private System.Windows.Controls.GridViewColumnHeader fileCreateDateHeader;

        private System.Windows.Controls.MenuItem fileModifyDateMenu;

        private System.Windows.Controls.MenuItem fileCreateDateMenu;

        private System.Windows.Controls.MenuItem fileSizeMenu;

        private System.Windows.Controls.MenuItem fileTypeMenu;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/IxdaLia;component/src/IxdaLia/Modules/Download/Skins/DownloadSkin.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 3:
                    this.fileName = ((System.Windows.Controls.GridViewColumn)(target));
                    return;
                case 4:
                    this.fileNameHeader = ((System.Windows.Controls.GridViewColumnHeader)(target));
                    return;
                case 5:
                    this.fileSize = ((System.Windows.Controls.GridViewColumn)(target));
                    return;
                case 6:
                    this.fileSizeHeader = ((System.Windows.Controls.GridViewColumnHeader)(target));
                    return;
                case 7:
                    this.fileType = ((System.Windows.Controls.GridViewColumn)(target));
                    return;
                case 8:
                    this.fileTypeHeader = ((System.Windows.Controls.GridViewColumnHeader)(target));
                    return;
                case 9:
                    this.fileModifyDateColumn = ((System.Windows.Controls.GridViewColumn)(target));
                    return;
                case 10:
                    this.fileModifyDateHeader = ((System.Windows.Controls.GridViewColumnHeader)(target));
                    return;
                case 11:
                    this.fileCreateDateColumn = ((System.Windows.Controls.GridViewColumn)(target));
                    return;
                case 12:
                    this.fileCreateDateHeader = ((System.Windows.Controls.GridViewColumnHeader)(target));
                    return;
                case 13:
                    ((System.Windows.Controls.ContextMenu)(target)).Initialized += new System.EventHandler(this.ContextMenu_Initialized);
                    return;
                case 14:
                    this.fileModifyDateMenu = ((System.Windows.Controls.MenuItem)(target));
                    this.fileModifyDateMenu.Click += new System.Windows.RoutedEventHandler(this.fileModifyDateMenu_Click);
                    return;
                case 15:
                    this.fileCreateDateMenu = ((System.Windows.Controls.MenuItem)(target));
                    this.fileCreateDateMenu.Click += new System.Windows.RoutedEventHandler(this.fileCreateDateMenu_Click);
                    return;
                case 16:
                    this.fileSizeMenu = ((System.Windows.Controls.MenuItem)(target));
                    this.fileSizeMenu.Click += new System.Windows.RoutedEventHandler(this.fileSizeMenu_Click);
                    return;
                case 17:
                    this.fileTypeMenu = ((System.Windows.Controls.MenuItem)(target));
                    this.fileTypeMenu.Click += new System.Windows.RoutedEventHandler(this.fileTypeMenu_Click);
                    return;
            }
            this._contentLoaded = true;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((System.Windows.Controls.Primitives.ToggleButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.ItemAcceptsMouseClick);
                    ((System.Windows.Controls.Primitives.ToggleButton)(target)).MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ToggleButton_MouseDoubleClick);
                    ((System.Windows.Controls.Primitives.ToggleButton)(target)).PreviewMouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ToggleButton_PreviewMouseDoubleClick);
                    ((System.Windows.Controls.Primitives.ToggleButton)(target)).PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.Item_MouseLeftButtonUp);
                    return;
                case 2:
                    ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.RenameTextBox_LostFocus);
                    return;
                case 18:
                    ((System.Windows.Controls.GridViewHeaderRowPresenter)(target)).Loaded += new System.Windows.RoutedEventHandler(this.GridViewHeaderRowPresenter_Loaded);
                    return;
                case 19:
                    ((System.Windows.Controls.TextBox)(target)).LostFocus += new System.Windows.RoutedEventHandler(this.RenameTextBox_LostFocus);
                    return;
            }
        }

        #endregion Initialize
    }
}
