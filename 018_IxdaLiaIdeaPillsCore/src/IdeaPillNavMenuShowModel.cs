/*
 * Holds the display state of one entry in the idea pill navigation menu: its id, group, name,
 * icon, pill count, container kind and color. Name, ModifyName, PillCount, IsEditing and
 * IsShowNoticafitionIcon call NotifyPropertyChanged from the NotifyProperty base when set, while
 * the other setters only store the value. Setting Name also copies it into ModifyName, so the
 * rename value starts from the current name. The Is* flags and NameIsNotNull store nothing and are
 * computed on every read from ContainerType or Name.
 */
using System;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPills.DB;

namespace IxdaLia.IdeaPills.Core
{
    [Serializable]
    public class IdeaPillNavMenuShowModel : NotifyProperty
    {
        private int _id;

        /// <summary>
        ///     ID気になるを作成するため
        /// </summary>
        public int Id
        {
            get => _id;
            set => _id = value;
        }

        private string _groupName;

        /// <summary>
        ///     グループの名前
        /// </summary>
        public string GroupName
        {
            get => _groupName;
            set => _groupName = value;
        }

        private string _name;

        /// <summary>
        ///     ナビの名前
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                // Because of this copy, assigning Name discards any pending value in ModifyName,
                // and the ModifyName notification runs before the one for Name.
                ModifyName = value;
                NotifyPropertyChanged(StringResolver.StringTable.F1yZOeXsTR(2722));
            }
        }

        private string _modifyName;

        /// <summary>
        ///     ナビの名前変更
        /// </summary>
        public string ModifyName
        {
            get => _modifyName;
            set
            {
                _modifyName = value;
                // Setting ModifyName does not change Name; the two stay apart until Name is
                // assigned again.
                NotifyPropertyChanged(StringResolver.StringTable.F1yZOeXsTR(2734));
            }
        }

        private string _iconString;

        /// <summary>
        ///     サブメニューのアイコン
        /// </summary>
        public string IconString
        {
            get => _iconString;
            set => _iconString = value;
        }

        private int _pillCount;

        /// <summary>
        ///     IdeaPillのカウント
        /// </summary>
        public int PillCount
        {
            get => _pillCount;
            set
            {
                // None of the notifying setters compare old and new values, so assigning the same
                // count again still calls NotifyPropertyChanged, and zero or negative counts are
                // stored as given.
                _pillCount = value;
                NotifyPropertyChanged(StringResolver.StringTable.F1yZOeXsTR(2758));
            }
        }

        private bool _isEditing;

        /// <summary>
        ///     編集する時に、リストに表示する
        /// </summary>
        public bool IsEditing
        {
            get => _isEditing;
            set
            {
                _isEditing = value;
                NotifyPropertyChanged(StringResolver.StringTable.F1yZOeXsTR(2780));
            }
        }

        #region 向💙けUniversal

        private bool _isShowNoticafitionIcon;

        /// <summary>
        ///     IdeaPillのカウントを表示するかどうかシンボル
        /// </summary>
        public bool IsShowNoticafitionIcon
        {
            get => _isShowNoticafitionIcon;
            set
            {
                _isShowNoticafitionIcon = value;
                NotifyPropertyChanged(StringResolver.StringTable.F1yZOeXsTR(2802));
            }
        }

        /// <summary>
        /// The setter calls no notification, so IsPlanned, IsRecycled, IsSearchByText and
        /// IsVisibilityNewIdeaPill reflect a new ContainerType only when they are read again.
        /// </summary>
        private PillContainer _containerType;

        /// <summary>
        ///     IdeaPillの単位
        /// </summary>
        public PillContainer ContainerType
        {
            get => _containerType;
            set => _containerType = value;
        }

        private PillColor _colorType;

        /// <summary>
        ///     IdeaPillの色の単位
        /// </summary>
        public PillColor ColorType
        {
            get => _colorType;
            set => _colorType = value;
        }

        /// <summary>
        ///     只今は計画する種類それ
        /// </summary>
        public bool IsPlanned => ContainerType == PillContainer.PillContainerPlanned;

        /// <summary>
        ///     只今はゴミ箱それ
        /// </summary>
        public bool IsRecycled => ContainerType == PillContainer.PillContainerRemoved;

        /// <summary>
        ///     検索の結果それ
        /// </summary>
        public bool IsSearchByText => ContainerType == PillContainer.PillContainerSearchByText;

        public bool IsVisibilityNewIdeaPill
        {
            get
            {
                // True only for All, Color, Planned, SearchByText and Shared; any other container,
                // for example PillContainerRemoved, gives false.
                if (ContainerType == PillContainer.PillContainerAll ||
                    ContainerType == PillContainer.PillContainerColor ||
                    ContainerType == PillContainer.PillContainerPlanned ||
                    ContainerType == PillContainer.PillContainerSearchByText ||
                    ContainerType == PillContainer.PillContainerShared)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        ///     名前が空でない場合。
        /// </summary>
        public bool NameIsNotNull => !string.IsNullOrWhiteSpace(Name);

        #endregion 向💙けUniversal
    }
}
