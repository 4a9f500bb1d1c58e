/*
 * Drives the thumbnail stack shown while items are being dragged. ChangedMovingItems takes the
 * dragged models and records their count. It then loads a picture for each of the first four
 * models into Image1 to Image4. Each property setter calls RaiseChange, so any XAML bound to these
 * properties refreshes. GetFileBitmapImage picks each picture from the model's thumbnail bytes, or
 * else from an SFFileShowModel's icon path, or else uses an empty BitmapImage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.File;
using IxdaLia.UICommon.Utils;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    /// <summary>
    /// AdornerView.xaml 的交互逻辑
    /// </summary>
    public partial class AdornerView : INotifyPropertyChanged
    {
        /// <summary>
        /// The last list passed to ChangedMovingItems, kept so that passing the same list again can
        /// be detected.
        /// </summary>
        List<BaseModel> movingItems;

        public AdornerView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 拖动时的叠图
        /// </summary>
        /// <param name="items"></param>
        /// <param name="modelType"></param>
        public void ChangedMovingItems(List<BaseModel> items, SFModelType modelType)
        {
            // This compares references, so passing the same list instance again skips the reload
            // even if its contents were changed in place.
            if (movingItems == items) return;
            movingItems = items;

            // ItemCount keeps the full number of dragged items, while ShowImageCount below is
            // capped at the four image slots: 7 items give ItemCount 7 and ShowImageCount 4, and 2
            // items give 2 and 2.
            ItemCount = movingItems.Count;
            if (movingItems.Count <= 4) ShowImageCount = movingItems.Count;
            else ShowImageCount = 4;

            // Every item is visited, but only indices 0 to 3 fill a slot; items after the fourth
            // add only to ItemCount.
            for (int i = 0; i < movingItems.Count; i++)
            {
                if (i == 0)
                {
                    try
                    {
                        Image1 = GetFileBitmapImage(movingItems[i]);
                    }
                    catch
                    {
                        throw;
                    }
                }
                if (i == 1)
                    Image2 = GetFileBitmapImage(movingItems[i]);
                if (i == 2)
                    Image3 = GetFileBitmapImage(movingItems[i]);
                if (i == 3)
                    Image4 = GetFileBitmapImage(movingItems[i]);
            }
        }

        /// <summary>
        /// 获取并返回model的小图
        /// </summary>
        /// <param name="file">图片来源</param>
        /// <returns></returns>
        private BitmapImage GetFileBitmapImage(BaseModel file)
        {
            // Thumbnail bytes take priority over an icon path.
            if (file.Thumbnail != null && file.Thumbnail != null)
            {
                return ImageExtension.GetBitmapImageWithBytes(file.Thumbnail);
            }
            if (file is SFFileShowModel)
            {
                // IconPath is accepted as either a relative or an absolute URI.
                return new BitmapImage(new Uri(((SFFileShowModel)file).IconPath.ToString(), UriKind.RelativeOrAbsolute));
            }
            else
            {
                // A model with neither a thumbnail nor a file icon gets a blank image instead of
                // null.
                BitmapImage itemImage = new BitmapImage();
                return itemImage;
            }
        }


        /// <summary>
        /// Starts at 1 before any items have been set.
        /// </summary>
        private int _showImageCount = 1;
        public int ShowImageCount
        {
            get { return this._showImageCount; }
            set
            {
                this._showImageCount = value;
                this.RaiseChange("ShowImageCount");
            }
        }

        private int _itemCount;

        public int ItemCount
        {
            get { return this._itemCount; }
            set
            {
                this._itemCount = value;
                this.RaiseChange("ItemCount");
            }
        }


        private BitmapImage _image1;
        public BitmapImage Image1
        {
            get { return this._image1; }
            set
            {
                this._image1 = value;
                this.RaiseChange("Image1");
            }
        }


        private BitmapImage _image2;
        public BitmapImage Image2
        {
            get { return this._image2; }
            set
            {
                this._image2 = value;
                this.RaiseChange("Image2");
            }
        }


        private BitmapImage _image3;

        public BitmapImage Image3
        {
            get { return this._image3; }
            set
            {
                this._image3 = value;
                this.RaiseChange("Image3");
            }
        }

        private BitmapImage _image4;

        public BitmapImage Image4
        {
            get { return this._image4; }
            set
            {
                this._image4 = value;
                this.RaiseChange("Image4");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check makes raising a change a no-op when nothing is subscribed. Each name
        /// passed in must match a property name exactly, or bindings to that property will not
        /// update.
        /// </summary>
        public void RaiseChange(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
    }
}
