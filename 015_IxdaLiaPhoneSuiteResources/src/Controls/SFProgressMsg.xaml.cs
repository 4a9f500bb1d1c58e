/*
 * A draggable progress dialog whose state (title, file name, current and maximum values, speed and
 * speed-view visibility) lives in plain properties that notify bindings through
 * INotifyPropertyChanged. The constructor sets the starting values and, optionally, an owner;
 * callers then update CurrentValue and the other properties as the work advances. Cancelling,
 * whether by the button or by calling DisposedMsg, first raises the Cancel event and then closes
 * the window.
 */
using IxdaLia.Core.Enum;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    /// <summary>
    /// SFProgressMsg.xaml 的交互逻辑
    /// </summary>
    public partial class SFProgressMsg : Window, INotifyPropertyChanged
    {
        #region property ...
        /// <summary>
        /// Raised synchronously just before Close, so a handler can stop the running work while the
        /// dialog still exists.
        /// </summary>
        public event Action Cancel;
        private double _maximumValue = 0.0d;
        /// <summary>
        /// 进度的最大值
        /// </summary>
        public double MaximumValue
        {
            get { return _maximumValue; }
            set { this._maximumValue = value; this.RaiseChange(nameof(MaximumValue)); }
        }
        private double _currentValue = 0.0d;
        /// <summary>
        /// 当前进度值
        /// </summary>
        public double CurrentValue
        {
            get { return this._currentValue; }
            set { this._currentValue = value; this.RaiseChange(nameof(CurrentValue)); }
        }
        private string _fileName;
        public string FileName
        {
            get { return this._fileName; }
            set { this._fileName = value; this.RaiseChange(nameof(FileName)); }
        }
        private string _titleName;
        public string TitleName
        {
            get { return this._titleName; }
            set { this._titleName = value; this.RaiseChange(nameof(TitleName)); }
        }
        /// <summary>
        /// Only stored; unlike the other properties it raises no change notification.
        /// </summary>
        public SFModelType fileType { get; set; }
        /// <summary>
        /// Starts true, so the speed view shows until a caller hides it.
        /// </summary>
        private bool _isVisibleSpeedView = true;
        public bool IsVisibleSpeedView
        {
            get { return this._isVisibleSpeedView; }
            set
            {
                this._isVisibleSpeedView = value;
                this.RaiseChange(nameof(IsVisibleSpeedView));
            }
        }
        private int _speed = 0;
        public int Speed
        {
            get { return this._speed; }
            set { this._speed = value; this.RaiseChange(nameof(Speed)); }
        }
        #endregion

        public SFProgressMsg(string title, string contentTitle, double currentSize, double totalSize, SFModelType modelType, Window owner)
        {
            // The window title goes straight into titleTxt, while contentTitle is stored through
            // the notifying TitleName property.
            InitializeComponent();
            titleTxt.Text = title;
            this.TitleName = contentTitle;
            this.CurrentValue = currentSize;
            this.MaximumValue = totalSize;
            // A null owner is skipped, and the dialog then has no owner window.
            if (owner != null)
            {
                this.Owner = owner;
            }

            fileType = modelType;

        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        private void CancelBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Cancel != null)
                Cancel();
            this.Close();
        }

        /// <summary>
        /// Closes the dialog from code along the same path as the cancel button, so Cancel
        /// subscribers are notified here too.
        /// </summary>
        public void DisposedMsg()
        {
            CancelBtn_Click(null, null);
        }

        #region propertychange
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaiseChange(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        #endregion


    }

}
