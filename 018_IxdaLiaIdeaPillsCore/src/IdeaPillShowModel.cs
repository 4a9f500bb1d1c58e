/*
 * Holds one idea pill's stored data together with its view state for data binding, and raises
 * change notifications through the NotifyProperty base. Setters differ in how they notify. Some
 * notify on every assignment, some only when the value differs, and others store the value
 * silently, so bindings to those do not refresh. Computed flags such as IsShowWaterMark,
 * IsInFinished and IsConflictPill are derived from Text, Attachments, Container and ConflictId,
 * and some setters discard their value and only re-raise source names so that views re-read them.
 * Setting PlanTime or RemindTime recomputes ShowPlanTime, and deselecting a pill clears its
 * editing and focus.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.IdeaPill.Core;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace IxdaLia.IdeaPills.Core
{
    [Serializable]
    public class IdeaPillShowModel : NotifyProperty
    {
        #region Properties

        private int _id;
        public int Id
        {
            get { return this._id; }
            set { _id = value; }
        }

        private PillType _type;
        /// <summary>
        /// Plain setter with no notification; both constructors default it to the text type.
        /// </summary>
        public PillType Type
        {
            get { return this._type; }
            set { _type = value; }
        }

        private PillColor _color;
        public PillColor Color
        {
            get { return this._color; }
            set
            {
                // Compare before storing so assigning the same color raises nothing; Text,
                // Is_Done, MatchNameLen, MatchNameStartPoint, IsExistPlanTime, ShowPlanTime,
                // IsPalyVoice and IsSelected follow the same compare-first rule.
                if (this._color != value)
                {
                    this._color = value;
                    this.NotifyPropertyChanged("Color");
                }
            }
        }

        private string _text;
        public string Text
        {
            get { return this._text; }
            set
            {
                if (this._text != value)
                {
                    this._text = value;
                    this.NotifyPropertyChanged("Text");
                    // IsShowWaterMark has no field and is computed from Text, so its name is
                    // raised here to make bindings re-read it as text is typed or cleared.
                    this.NotifyPropertyChanged("IsShowWaterMark");
                }
            }
        }

        private bool _isDone;
        public bool Is_Done
        {
            get { return this._isDone; }
            set
            {
                if (this._isDone != value)
                {
                    this._isDone = value;
                    this.NotifyPropertyChanged("Is_Done");
                }
            }
        }

        private string _uRI;
        public string URI
        {
            get { return this._uRI; }
            set { _uRI = value; }
        }

        private string _voiceAttachmentId;
        public string VoiceAttachmentId
        {
            get { return this._voiceAttachmentId; }
            set { _voiceAttachmentId = value; }
        }

        private int _destPillId;
        public int DestPillId
        {
            get { return this._destPillId; }
            set { _destPillId = value; }
        }

        private long _position;
        public long Position
        {
            get { return this._position; }
            set { _position = value; }
        }

        private long _conflictId;
        public long ConflictId
        {
            get { return this._conflictId; }
            // Plain setter: IsConflictPill depends on this value, but neither name is notified
            // when it changes.
            set { this._conflictId = value; }
        }

        private long _meta_Need_Sync;
        public long Meta_Need_Sync
        {
            get { return this._meta_Need_Sync; }
            set { _meta_Need_Sync = value; }
        }

        private DateTime _createdTime;
        public DateTime CreatedTime
        {
            get { return this._createdTime; }
            set { _createdTime = value; }
        }

        private DateTime _modifiedTime;
        public DateTime ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                // Unlike the compare-first setters, this notifies on every assignment, even when
                // the value is equal.
                _modifiedTime = value;
                this.NotifyPropertyChanged("ModifiedTime");
            }
        }

        private DateTime? _removedTime;
        public DateTime? RemovedTime
        {
            get { return this._removedTime; }
            set { _removedTime = value; }
        }

        private DateTime? _doneTime;
        public DateTime? DoneTime
        {
            get { return this._doneTime; }
            set { _doneTime = value; }
        }

        private DateTime? _planTime;
        public DateTime? PlanTime
        {
            get { return this._planTime; }
            set
            {
                this._planTime = value;
                // The field is assigned first so that refreshPlanTime reads the new value. For
                // example, assigning null makes IsExistPlanTime false and ShowPlanTime null, and
                // PlanTime is notified last.
                this.IsExistPlanTime = _planTime.HasValue ? true : false;
                this.refreshPlanTime();
                this.NotifyPropertyChanged("PlanTime");
            }
        }

        /// <summary>
        /// Rebuilds ShowPlanTime from the current PlanTime and RemindTime through IdeaPillUtils;
        /// with no plan time the display text becomes null, whatever RemindTime holds.
        /// </summary>
        private void refreshPlanTime()
        {
            string dt = null;
            if (this._planTime.HasValue)
            {
                dt = IdeaPillUtils.GetDateTimeFormatInfoWithCurrentDateTime(this._planTime.Value, this.RemindTime);
            }
            this.ShowPlanTime = dt;
        }

        private DateTime? _remindTime;
        public DateTime? RemindTime
        {
            get { return this._remindTime; }
            set
            {
                this._remindTime = value;
                // A remind time alone produces no display text, because refreshPlanTime still
                // yields null while PlanTime is empty; with a plan time set, the text is
                // regenerated using the new RemindTime.
                this.refreshPlanTime();
                this.NotifyPropertyChanged("RemindTime");
            }
        }

        private ObservableCollection<AccessoryInfo> _attachments;
        /// <summary>
        /// Idea的附件
        /// </summary>
        public ObservableCollection<AccessoryInfo> Attachments
        {
            get { return this._attachments; }
            set
            {
                // IsShowWaterMark and IsExistedAttachment dereference this collection, so it has
                // to stay non-null; both constructors start it empty. Replacing it notifies only
                // Attachments, not those derived flags.
                this._attachments = value;
                this.NotifyPropertyChanged("Attachments");
            }
        }

        private PillContainer _container;
        public PillContainer Container
        {
            get { return this._container; }
            // Plain setter: IsInRecycleBin, IsInFinished and IsAllowEdited are all derived from
            // Container, but none of them is notified when it changes.
            set { _container = value; }
        }

        private bool _isExpanded;
        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsExpanded
        {
            get { return this._isExpanded; }
            set
            {
                this._isExpanded = value;
                this.NotifyPropertyChanged("IsExpanded");
            }
        }

        private bool _isEditing;
        /// <summary>
        /// 是否编辑中
        /// </summary>
        public bool IsEditing
        {
            get { return this._isEditing; }
            set
            {
                this._isEditing = value;
                this.NotifyPropertyChanged("IsEditing");
            }
        }

        private PillDateGroup _dateGroup;
        /// <summary>
        /// 以 A-Z 的为组
        /// </summary>
        public PillDateGroup DateGroup
        {
            get { return this._dateGroup; }
            set { _dateGroup = value; }
        }

        private string _group;
        /// <summary>
        /// 与 DateGroup 没关系，表示按时间排序后的分组
        /// </summary>
        public string Group
        {
            get { return this._group; }
            set { _group = value; }
        }

        private SharedPillStatus _sharedStatus;
        public SharedPillStatus SharedStatus
        {
            get { return this._sharedStatus; }
            set
            {
                this._sharedStatus = value;
                this.NotifyPropertyChanged("SharedStatus");
            }
        }

        private bool _isPendingShared;
        public bool IsPendingShared
        {
            get { return this._isPendingShared; }
            set
            {
                this._isPendingShared = value;
                this.NotifyPropertyChanged("IsPendingShared");
            }
        }

        private int _matchNameLen;
        /// <summary>
        /// 匹配的好友的长度
        /// </summary>
        public int MatchNameLen
        {
            get
            {
                return this._matchNameLen;
            }
            set
            {
                // Equal values raise nothing, so re-applying the same match length does not
                // refresh the view.
                if (this._matchNameLen != value)
                {
                    this._matchNameLen = value;
                    this.NotifyPropertyChanged("MatchNameLen");
                }
            }
        }

        private int _matchNameStartPoint;
        /// <summary>
        /// 匹配的好友的位置
        /// </summary>
        public int MatchNameStartPoint
        {
            get
            {
                return this._matchNameStartPoint;
            }
            set
            {
                if (this._matchNameStartPoint != value)
                {
                    this._matchNameStartPoint = value;
                    this.NotifyPropertyChanged("MatchNameStartPoint");
                }
            }
        }

        /// <summary>
        /// 是否是同步中的冲突 PILL
        /// </summary>
        public bool IsConflictPill
        {
            get
            {
                // For example, ConflictId 0, which is the default, gives false, any positive id
                // gives true, and a negative id also gives false.
                return this.ConflictId > 0;
            }
        }

        public bool IsInRecycleBin
        {
            get
            {
                return Container == PillContainer.PillContainerRemoved;
            }
        }


        public bool IsExistedAttachment
        {
            get
            {
                return Attachments.Count > 0;
            }
            // The assigned value is discarded, and assigning anything only raises Attachments,
            // Text and IsInFinished; the name IsExistedAttachment itself is never raised.
            set
            {
                this.NotifyPropertyChanged("Attachments");
                this.NotifyPropertyChanged("Text");
                this.NotifyPropertyChanged("IsInFinished");
            }
        }

        public bool IsExistAudioFile
        {
            get { return !string.IsNullOrWhiteSpace(URI); }
            // The assigned value is discarded and only URI is raised. The getter is true when URI
            // has any non-blank character, so " " gives false.
            set
            {
                this.NotifyPropertyChanged("URI");
            }
        }

        private bool _isExistPlanTime;
        public bool IsExistPlanTime
        {
            get { return this._isExistPlanTime; }
            set
            {
                if (this._isExistPlanTime != value)
                {
                    this._isExistPlanTime = value;
                    this.NotifyPropertyChanged("IsExistPlanTime");
                }
            }
        }

        private string _showPlanTime;
        public string ShowPlanTime
        {
            get { return this._showPlanTime; }
            set
            {
                if(this._showPlanTime != value)
                {
                    this._showPlanTime = value;
                    this.NotifyPropertyChanged("ShowPlanTime");
                }
            }
        }

        private bool _isPalyVoice;
        public bool IsPalyVoice
        {
            get { return this._isPalyVoice; }
            set
            {
                if(this._isPalyVoice != value)
                {
                    this._isPalyVoice = value;
                    this.NotifyPropertyChanged("IsPalyVoice");
                }
            }
        }

        public bool IsShowWaterMark
        {
            get
            {
                // For example, Text null or "  " with one attachment gives true, while any visible
                // text or an empty collection gives false.
                if(string.IsNullOrWhiteSpace(this.Text) && this.Attachments.Any())
                {
                    return true;
                }
                return false;
            }
            set
            {
                // The value is discarded; assigning anything only raises Text.
                this.NotifyPropertyChanged("Text");
            }
        }

        public bool IsInFinished
        {
            get { return this.Container == PillContainer.PillContainerFinished; }
        }

        public bool IsAllowEdited
        {
            // Editing is allowed in every container except the removed one.
            get { return !this.IsInRecycleBin; }
        }
        private bool _isfocused;
        public bool IsFocused
        {
            get { return this._isfocused; }
            // Stores the value without notifying, so bindings to IsFocused do not refresh when
            // IsSelected clears it.
            set { this._isfocused = value; }
        }

        private bool _issSelected;
        public bool IsSelected
        {
            get { return this._issSelected; }
            set
            {
                if (this._issSelected != value)
                {
                    this._issSelected = value;
                    // Deselecting also ends editing and drops focus, while selecting touches
                    // neither. IsEditing raises its own notification, and IsSelected is raised
                    // last, after the field already holds the new value.
                    if(!_issSelected)
                    {
                        if(this.IsEditing)
                        {
                            this.IsEditing = false;
                        }

                        if (this.IsFocused)
                        {
                            this.IsFocused = false;
                        }
                    }
                    this.NotifyPropertyChanged("IsSelected");
                }
            }
        }

        private bool _isAppearCartoon;
        public bool IsAppearCartoon
        {
            get { return this._isAppearCartoon; }
            set
            {
                _isAppearCartoon = value;
                // Notifies on every assignment, so setting true twice raises the change twice.
                this.NotifyPropertyChanged("IsAppearCartoon");
            }
        }

        private bool _isNewPill;
        public bool IsNewPill
        {
            get { return this._isNewPill; }
            set { _isNewPill = value; }
        }

        private bool _isOpenDateSelector;
        public bool IsOpenDateSelector
        {
            get { return this._isOpenDateSelector; }
            set
            {
                this._isOpenDateSelector = value;
                this.NotifyPropertyChanged("IsOpenDateSelector");
            }
        }

        private bool _ismorethancurrentcontainer;
        public bool IsMoreThanCurrentContainer
        {
            get { return this._ismorethancurrentcontainer; }
            set 
            {
                _ismorethancurrentcontainer = value; 
            }
        }

        private bool _isNeedScrollToCurrentItem;
        public bool IsNeedScrollToCurrentItem
        {
            get { return this._isNeedScrollToCurrentItem; }
            set { this._isNeedScrollToCurrentItem = value; }
        }
        #endregion

        #region Construct Function
        public IdeaPillShowModel()
        {
            // Properties are set here before any handler can subscribe, so their notifications
            // reach no one; Attachments is created because several getters dereference it.
            this.Color = PillColor.PillColorGreen;
            this.Container = PillContainer.PillContainerAll;
            this.Type = PillType.PillTypeText;
            this.Attachments = new ObservableCollection<AccessoryInfo>();
        }

        public IdeaPillShowModel(PillColor color)
        {
            // Same defaults as the parameterless constructor, except that the caller picks the
            // color.
            this.Color = color;
            this.Container = PillContainer.PillContainerAll;
            this.Type = PillType.PillTypeText;
            this.Attachments = new ObservableCollection<AccessoryInfo>();
        }

        #endregion

        #region 将属性 返回一个新的对象

        /// <summary>
        /// The copy comes from IxdaLia.Infrastructure.Clone.DeepClone. Because the event field
        /// is NonSerialized, the copy has no view subscriptions.
        /// </summary>
        public IdeaPillShowModel Clone()
        {
            return IxdaLia.Infrastructure.Clone.DeepClone<IdeaPillShowModel>(this);
        }
        #endregion
    }
}
