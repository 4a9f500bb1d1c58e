/*
 * Fills a WPF context menu with actions for the current selection in a side-bar view. The short
 * AddMenuItem overload forwards to the full one with an empty item factory. The full one stores
 * the selection and view type in fields, then picks menu items from the type of the first selected
 * model. The change-password view gets only the caller's items, an album gets actions that depend
 * on selection count, virtual status and recycle-bin position, and an image gets file actions.
 * Import is added only while SyncClient reports a connected phone.
 */
using Enum = IxdaLia.UICommon.Enums;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Constant;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Helper;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.Album.Core.Constant;
using ContextMenus.Album;
using ContextMenus.Collect;
using ContextMenus.Open;
using ContextMenus.OpenWith;
using ContextMenus.Rename;
using DeleteMenu;
using FileDetailMenu;
using FileSync.Service;
using ImportMenu;

namespace IxdaLia.ContextMenus
{
    public class RightMenuClick : IRightMenuClick
    {
        /// <summary>
        /// Selection state is overwritten by each AddMenuItem call; an empty selection updates only
        /// selectedModels.
        /// </summary>
        private Enum.SideBarViewType selectedViewType;
        private List<BaseModel> selectedModels;
        private BaseModel selectedModel;

        public RightMenuClick()
        {
            // Gives selectedModel a placeholder so it is not null before the first AddMenuItem
            // call.
            selectedModel = new BaseModel();
        }

        public void AddMenuItem(ContextMenu rightMenu, Enum.SideBarViewType sideBarViewType, List<BaseModel> selectedModels, bool isInVirtualAlbum)
        {
            // Forwards a factory that returns an empty list, so in the change-password view this
            // overload leaves the menu empty.
            AddMenuItem(rightMenu, sideBarViewType, selectedModels, () => { return new List<MenuItem>(); }, isInVirtualAlbum);
        }

        public void AddMenuItem(ContextMenu rightMenu, Enum.SideBarViewType sideBarViewType, List<BaseModel> selectedModels, Func<IList<MenuItem>> fun, bool isInVirtualAlbum = false)
        {
            this.selectedModels = selectedModels;
            // A null or empty selection adds nothing and keeps the previous view type and model.
            if (this.selectedModels == null || this.selectedModels.Count == 0)
            {
                return;
            }

            selectedViewType = sideBarViewType;
            // Only the first model's type drives the choice, so a mixed selection is treated like
            // its first item.
            selectedModel = selectedModels[0];

            if (sideBarViewType == Enum.SideBarViewType.changePassword)
            {
                // Only this branch clears the menu; the other branches append to whatever the menu
                // already holds.
                rightMenu.Items.Clear();
                var items = fun();
                foreach (var item in items)
                {
                    rightMenu.Items.Add(item);
                }
                return;
            }

            if (selectedModel is SFImageAlbumInfo)
            {
                // When several albums are selected, the menu offers only Delete.
                if (selectedModels.Count > 1)
                {
                    //删除
                    rightMenu.Items.Add(new DeleteMenuItem(selectedModels));
                }
                else if (selectedModels.Count == 1)
                {
                    // A single virtual album never gets Move to album or Rename.
                    if ((selectedModel as SFImageAlbumInfo).IsVirtualAlbum)
                    {
                        // The recycle-bin virtual album, matched by its OrderIndex, offers only
                        // Open and Delete.
                        if ((selectedModel as SFImageAlbumInfo).OrderIndex == IxdaLia.Album.Core.AlbumHelper.RECYCLEBIN)
                        {
                            rightMenu.Items.Add(new OpenMenuItem(selectedModels));
                            //删除
                            rightMenu.Items.Add(new DeleteMenuItem(selectedModels));
                        }
                        else
                        {
                            rightMenu.Items.Add(new OpenMenuItem(selectedModels));
                            rightMenu.Items.Add(new Separator());
                            if (SyncClient.Instance.IsPhoneConnected())
                            {
                                rightMenu.Items.Add(new ImportMenuItem(selectedModels));
                            }
                            //删除
                            rightMenu.Items.Add(new DeleteMenuItem(selectedModels));
                        }
                    }
                    else
                    {
                        // A regular album offers Open, Import when a phone is connected, Move to
                        // album, Rename for this one album, and Delete.
                        rightMenu.Items.Add(new OpenMenuItem(selectedModels));
                        rightMenu.Items.Add(new Separator());

                        if (SyncClient.Instance.IsPhoneConnected())
                        {
                            rightMenu.Items.Add(new ImportMenuItem(selectedModels));
                        }
                        rightMenu.Items.Add(new MoveToAlbumMenuItem(selectedModels));

                        rightMenu.Items.Add(new Separator());

                        //重命名
                        rightMenu.Items.Add(new RenameMenuItem(selectedModels[0]));
                        //删除
                        rightMenu.Items.Add(new DeleteMenuItem(selectedModels));
                    }           
                }
            }

            // This is a separate check rather than an else: images get Open, Open With, Import
            // when a phone is connected, Move to album, details, Collect and Delete, grouped by
            // separators, for any selection count.
            if (selectedModel is SFImageInfo)
            {
                rightMenu.Items.Add(new OpenMenuItem(selectedModels));
                //打开方式
                rightMenu.Items.Add(new OpenWithMenuItem(selectedModels));
                rightMenu.Items.Add(new Separator());

                if (SyncClient.Instance.IsPhoneConnected())
                {
                    rightMenu.Items.Add(new ImportMenuItem(selectedModels));
                }
                rightMenu.Items.Add(new MoveToAlbumMenuItem(selectedModels));

                rightMenu.Items.Add(new Separator());
                rightMenu.Items.Add(new FileDetailMenuItem(selectedModels));
                rightMenu.Items.Add(new CollectMenuItem(selectedModels));

                rightMenu.Items.Add(new Separator());
                //删除
                rightMenu.Items.Add(new DeleteMenuItem(selectedModels));
            }
        }
    }
}
