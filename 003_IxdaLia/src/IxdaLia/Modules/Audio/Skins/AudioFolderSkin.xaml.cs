using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.UICommon.Utils;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
namespace IxdaLia.Modules.Audio.Skins
{
    public class AudioFolderSkin : ResourceDictionary, IComponentConnector, IStyleConnector
    {
        private Style grid_column_style;
        private string audio_folder_column_setting;
        private bool isLoaded;
        internal GridViewColumn folderNameCol;
        internal GridViewColumnHeader folderNameHeader;
        internal GridViewColumn folderSongNumCol;
        internal GridViewColumnHeader folderSongNumHeader;
        internal GridViewColumn folderSizeCol;
        internal GridViewColumnHeader folderSizeHeader;
        internal MenuItem folderSizeMenu;
        internal MenuItem folderSongNumMenu;
        private bool _contentLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudioFolderSkin()
        {
            audio_folder_column_setting = string.Format("{0}\\IxdaLia\\AudioFolderColumnSetting.xml", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ContextMenu_Initialized(object sender, EventArgs e)
        {
            if (File.Exists(audio_folder_column_setting))
            {
                var shownColumnNames = XmlHelper.QueryElementByFile(audio_folder_column_setting);
                if (!(shownColumnNames is null))
                {
                    folderSongNumMenu.IsChecked = false;
                    folderSizeMenu.IsChecked = false;
                    foreach (string menuStr in shownColumnNames)
                    {
                        if (menuStr == "AudioFolder_SongNum")
                        {
                            folderSongNumMenu.IsChecked = true;
                        }

                        if (menuStr == "AudioFolder_Size")
                        {
                            folderSizeMenu.IsChecked = true;
                        }
                    }
                    return;
                }
            }
            folderSizeMenu.IsChecked = true;
            folderSongNumMenu.IsChecked = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Header_Loaded(object sender, RoutedEventArgs e)
        {
            if (isLoaded)
            {
                return;
            }
            isLoaded = true;
            grid_column_style = folderNameHeader.Style;
            if (File.Exists(audio_folder_column_setting))
            {
                var shownColumnNames = XmlHelper.QueryElementByFile(audio_folder_column_setting);
                if (!(shownColumnNames is null))
                {
                    folderSongNumCol.Width = 0;
                    folderSongNumHeader.Style = null;
                    folderSongNumHeader.IsHitTestVisible = false;

                    folderSizeCol.Width = 0;
                    folderSizeHeader.Style = null;
                    folderSizeHeader.IsHitTestVisible = false;
                    foreach (string menuStr in shownColumnNames)
                    {
                        if (menuStr == "AudioFolder_SongNum")
                        {
                            folderSongNumCol.Width = 100;
                            folderSongNumHeader.Style = grid_column_style;
                            folderSongNumHeader.IsHitTestVisible = true;
                        }

                        if (menuStr == "AudioFolder_Size")
                        {
                            folderSizeCol.Width = 100;
                            folderSizeHeader.Style = grid_column_style;
                            folderSizeHeader.IsHitTestVisible = true;
                        }
                    }
                    return;
                }              
            }
            folderSongNumCol.Width = 100;
            folderSongNumHeader.Style = grid_column_style;

            folderSizeCol.Width = 100;
            folderSizeHeader.Style = grid_column_style;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FolderSizeMenu_Click(object sender, RoutedEventArgs e)
        {
            if (((MenuItem)sender).IsChecked)
            {
                folderSizeCol.Width = 100;
                folderSizeHeader.Style = grid_column_style;
                folderSizeHeader.IsHitTestVisible = true;
            }
            else
            {
                folderSizeCol.Width = 0;
                folderSizeHeader.Style = null;
                folderSizeHeader.IsHitTestVisible = false;
            }
            ReleifMenuStatus();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FolderSongNumMenu_Click(object sender, RoutedEventArgs e)
        {
            if (((MenuItem)sender).IsChecked)
            {
                folderSongNumCol.Width = 100;
                folderSongNumHeader.Style = grid_column_style;
                folderSongNumHeader.IsHitTestVisible = true;
            }
            else
            {
                folderSongNumCol.Width = 0;
                folderSongNumHeader.Style = null;
                folderSongNumHeader.IsHitTestVisible = false;
            }
            ReleifMenuStatus();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleifMenuStatus()
        {
            var shownColumnNames = new List<string>();
            if (folderSizeCol.Width > 0)
            {
                shownColumnNames.Add("AudioFolder_Size");
            }

            if (folderSongNumCol.Width > 0)
            {
                shownColumnNames.Add("AudioFolder_SongNum");
            }
            XmlHelper.CreateElementByObjects(audio_folder_column_setting, shownColumnNames);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleButton_Checked_1(object sender, RoutedEventArgs e)
        {
            ReportHelper.OpendirActionRecorder(SFModelType.AudioType);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/IxdaLia;component/src/IxdaLia/Modules/Audio/Skins/AudioFolderSkin.xaml", UriKind.Relative));
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 2:
                    folderNameCol = (GridViewColumn)target;
                    break;
                case 3:
                    folderNameHeader = (GridViewColumnHeader)target;
                    break;
                case 4:
                    folderSongNumCol = (GridViewColumn)target;
                    break;
                case 5:
                    folderSongNumHeader = (GridViewColumnHeader)target;
                    break;
                case 6:
                    folderSizeCol = (GridViewColumn)target;
                    break;
                case 7:
                    folderSizeHeader = (GridViewColumnHeader)target;
                    break;
                case 8:
                    ((ContextMenu)target).Initialized += ContextMenu_Initialized;
                    break;
                case 9:
                    folderSizeMenu = (MenuItem)target;
                    folderSizeMenu.Click += FolderSizeMenu_Click;
                    break;
                case 10:
                    folderSongNumMenu = (MenuItem)target;
                    folderSongNumMenu.Click += FolderSongNumMenu_Click;
                    break;
                default:
                    _contentLoaded = true;
                    break;
            }
        }
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((System.Windows.Controls.Primitives.ToggleButton)(target)).Checked += ToggleButton_Checked_1;
                    break;
                case 11:
                    ((System.Windows.Controls.GridViewHeaderRowPresenter)(target)).Loaded += Header_Loaded;
                    break;
            }
        }
    }
}
