/*
 * Holds one entry of the left navigation tree for WPF binding. It carries identity and order
 * fields, a display name and icon, menu flags, a nullable item count, loading, selection and
 * progress state, and a child collection that nests entries into a tree. Properties with backing
 * fields raise PropertyChanged through NotifyPropertyChanged on every assignment, even when the
 * value has not changed. The plain auto-properties raise nothing, so a bound view sees later
 * changes only to the former. Callers fill the properties and the view observes them; no method
 * here reads or derives state.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;

namespace IxdaLia.Model
{ 
    /// <summary>
    /// 左侧导航项信息
    /// </summary>
    public class LeftNavItemInfo : INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string GUID { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// OriginalName and Name are independent, so assigning Name leaves OriginalName as it was,
        /// and OriginalName raises no notification.
        /// </summary>
        public string OriginalName { get; set; }
        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string IconPath { get; set; }
        public string LargeIconPath { get; set; }

        private BitmapImage _iconBitmap;
        public BitmapImage IconBitmap
        {
            get => _iconBitmap;
            set
            {
                _iconBitmap = value;
                NotifyPropertyChanged("IconBitmap");
            }
        }


        private bool _isPhoneInfoMenu;
        public bool IsPhoneInfoMenu
        {
            get => _isPhoneInfoMenu;
            set
            {
                _isPhoneInfoMenu = value;
                NotifyPropertyChanged("IsPhoneInfoMenu");
            }
        }

        /// <summary>
        /// 是否根菜单
        /// </summary>
        public bool IsRootMenu { get; set; } = false;
        /// <summary>
        /// 是否本地(手机)菜单
        /// </summary>
        public bool IsLocalMenu { get; set; } = false;

        /// <summary>
        /// 项目个数
        /// </summary>
        private long? _count;
        /// <summary>
        /// This is nullable so a count can be absent. The setter accepts any value, including null
        /// or a negative, without checking it.
        /// </summary>
        public long? Count
        {
            get => _count;
            set
            {
                _count = value;
                NotifyPropertyChanged("Count");
            }
        }

        public bool IsValvodexMenu { get; set; } = false;

        /// <summary>
        /// 是否正在加载
        /// </summary>
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;

            set
            {
                _isLoading = value;
                NotifyPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// 是否已选择
        /// </summary>
        private bool _isSelected = false;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }


        /// <summary>
        /// 同步进度
        /// </summary>
        private double _percentage;
        /// <summary>
        /// The value is stored as given: nothing here clamps it to a range or links it to
        /// ProgressBarVisibility, so callers keep the two consistent.
        /// </summary>
        public double Percentage
        {
            get { return _percentage; }
            set
            {
                _percentage = value;
                NotifyPropertyChanged("Percentage");
            }
        }

        /// <summary>
        /// 进度条是否可见，显示进度条时显示进度百分比，否则显示总数量
        /// </summary>
        private Visibility _progressBarVisibility = Visibility.Collapsed;
        public Visibility ProgressBarVisibility
        {
            get
            {
                return _progressBarVisibility;
            }
            set
            {
                _progressBarVisibility = value;
                NotifyPropertyChanged("ProgressBarVisibility");
            }
        }


        private bool _isFocusable = true;
        public bool IsFocusable
        {
            get { return _isFocusable; }
            set
            {
                _isFocusable = value;
                NotifyPropertyChanged("IsFocusable");
            }
        }

        /// <summary>
        /// This starts as an empty collection, so Children is non-null unless a caller assigns
        /// null. Adding or removing entries is reported by the collection's own CollectionChanged
        /// event, while replacing the whole collection raises PropertyChanged for Children.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<LeftNavItemInfo> _children = new System.Collections.ObjectModel.ObservableCollection<LeftNavItemInfo>();
        public System.Collections.ObjectModel.ObservableCollection<LeftNavItemInfo> Children
        {
            get
            {
                return _children;
            }
            set
            {
                _children = value;
                NotifyPropertyChanged("Children");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The info string must match a property name exactly, because WPF bindings match on that
        /// name. When there are no subscribers the call does nothing.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
