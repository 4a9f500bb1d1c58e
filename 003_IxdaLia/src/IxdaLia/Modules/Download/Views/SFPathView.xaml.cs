/*
 * Builds a breadcrumb bar from a slash-separated path and lets the user jump back to an earlier
 * folder. SetPathNames splits the path into segments and makes one PathName per segment. Each
 * PathName pairs a display name with the SFFileShowModel for that level, found by walking Parent
 * links up from the current model. Assigning PathNames raises a change notification and selects
 * the last item. A left click on the text of any item but the last raises ChangePath with that
 * item's model.
 */
using IxdaLia.Core.Model.File;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.Modules.Download.Views
{
    public partial class SFPathView : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        private List<PathName> _pathNames;
        private PathName _selectedPathName;

        /// <summary>
        /// Receives the model of the folder the user clicked; it is not raised for the last item,
        /// which is the current folder.
        /// </summary>
        public event Action<SFFileShowModel> ChangePath;

        public SFPathView() {
            InitializeComponent();
        }

        public void SetPathNames(string path, SFFileShowModel fileModel, bool isDownloadView, bool isFromSDCard) {
            try {
                // Outside the download view the path is prefixed with "/sdcard", so "/a/b" gives
                // the segments ["sdcard", "a", "b"]; empty parts from leading or doubled slashes
                // are dropped.
                var segments = (isDownloadView ? path : "/sdcard" + path).Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                var names = new List<PathName>();
                for (int i = 0; i < segments.Length; i++) {
                    PathName pathName = new PathName();
                    pathName.ID = i + 1;
                    pathName.Name = segments[i];

                    // The first segment's raw name is replaced by a localized resource title that
                    // depends on the view mode and on whether the path comes from the SD card.
                    if (i == 0) {
                        if (isDownloadView) {
                            pathName.Name = Application.Current.Resources["SFDownloadView_Title"] as string;
                        } else if (isFromSDCard) {
                            pathName.IsSDCardFirstItem = isFromSDCard;
                            pathName.Name = Application.Current.Resources["SFFile_Tablet_Sdcard"] as string;
                        } else {
                            pathName.Name = Application.Current.Resources["SFFile_Title"] as string;
                        }
                        
                    }
                    // With 3 segments, item 0 walks 2 Parent links, item 1 walks 1, and the last
                    // item keeps fileModel itself.
                    pathName.fileModel = GetParentFileModel((segments.Length - i - 1), fileModel);
                    names.Add(pathName);
                }
                // A new list is always assigned here, so the setter's reference check always
                // passes and the selection moves to the end.
                PathNames = names;
            } catch (Exception ex) {
                Log.Message("[SetPathNames Error] : " + ex.ToString());
            }
        }

        /// <summary>
        /// If a null is reached before the walk ends, reading Parent on it throws; the exception is
        /// logged and null is returned.
        /// </summary>
        private SFFileShowModel GetParentFileModel(int time, SFFileShowModel fileModel) {
            SFFileShowModel returnFileModel = fileModel;
            try {
                for(int i = 0; i < time; i++) {
                    returnFileModel = returnFileModel.Parent;
                }
            } catch (Exception ex) {
                Log.Message("[GetParentFileModel Error]" + ex.ToString());
            }
            return returnFileModel;
        }

        /// <summary>
        /// Puts the selection back on the last item when the pointer leaves, so the highlight marks
        /// the current folder again.
        /// </summary>
        private void listBox_MouseLeave(object sender, MouseEventArgs e) {
            if (e.Source is ListBox) {
                UpdateListBoxItem();
            }
        }

        private void listBox_PreviewMouseUp(object sender, MouseButtonEventArgs e) {
            var listbox = listBox.SelectedItem;
            if(e.ChangedButton == MouseButton.Left && e.OriginalSource is TextBlock) {
                // Only items before the current folder navigate; clicking the current folder does
                // nothing.
                if (((ListBox)sender).SelectedItem != null && ((ListBox)sender).SelectedItem != PathNames.LastOrDefault()) {//目錄       
                    var fileModel = ((PathName)((ListBox)sender).SelectedItem).fileModel;
                    if(ChangePath != null) {
                        ChangePath(fileModel);
                    }
                }
            } else {
                // Marking other buttons, and clicks outside a TextBlock, as handled stops the rest
                // of this mouse-up routing.
                e.Handled = true;
            }
        }
        

        public List<PathName> PathNames
        {
            get { return _pathNames; }
            set
            {
                if (_pathNames != value)
                {
                    _pathNames = value;
                    RaiseChange("PathNames");
                    UpdateListBoxItem();
                }
            }
        }

        /// <summary>
        /// On an empty list the selected index becomes -1, which clears the selection.
        /// </summary>
        private void UpdateListBoxItem() {
            listBox.Items.MoveCurrentToLast();
            listBox.ScrollIntoView(listBox.Items.CurrentItem);//移至最後
            listBox.SelectedIndex = listBox.Items.Count - 1;//將ListBox指標移至最後
        }

        public PathName SelectedPathName
        {
            get { return _selectedPathName; }
            set
            {
                if (_selectedPathName != value)
                {
                    _selectedPathName = value;
                    RaiseChange("SelectedPathName");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void RaiseChange(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }
    }

    /// <summary>
    /// ID is the 1-based position in the breadcrumb. IsSDCardFirstItem is set only on the first
    /// entry of an SD card path.
    /// </summary>
    public class PathName
    {
        int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public SFFileShowModel fileModel { get; set; }

        public bool IsSDCardFirstItem { get; set; } = false;
    }
}
