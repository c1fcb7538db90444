/*
 * Holds one maintenance item's identity and labels (mode, layout type, three level IDs and
 * captions, parent item) and forwards the host's page lifecycle calls to a view model. The
 * forwarding target is set only through the write-only RelativeItemViewModel, which
 * RestoreItemModel's constructor assigns to itself. Until that happens the target field is null,
 * so PreparePage, DeletePage, ValidatePage and ReflectPage would throw. An instance must therefore
 * be passed to a RestoreItemModel, as RestoreDomainExtenderModel.GetItemView does, before the host
 * drives its page.
 */
using System;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
    public class ItemInfo : PluginBaseViewInfo, IItemInfo
    {
        /// <summary>
        /// The level IDs and captions are plain storage: this class neither parses nor checks them.
        /// </summary>
        private string _LargeLevelID;
        private string _MiddleLevelID;
        private string _SmallLevelID;
        private string _LargeLevelCaption;
        private string _MiddleLevelCaption;
        private string _SmallLevelCaption;

        /// <summary>
        /// Stored and returned as given; no method in this class reads it.
        /// </summary>
        private Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IMaintenanceItem _Parent;
        /// <summary>
        /// The single target of all four page calls; it can be set only through
        /// RelativeItemViewModel.
        /// </summary>
        private IItemViewModel _ItemViewModelInstance;

        /// <summary>
        /// These use the maintenance-domain enums, the same ones
        /// RestoreDomainExtenderModel.GetItemInfo filters on.
        /// </summary>
        private Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode _Mode;
        private Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType _Type;

        public Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }

        public Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        public string LargeLevelID
        {
            get
            {
                return _LargeLevelID;
            }
            set
            {
                _LargeLevelID = value;
            }
        }

        public string MiddleLevelID
        {
            get
            {
                return _MiddleLevelID;
            }
            set
            {
                _MiddleLevelID = value;
            }
        }

        public string SmallLevelID
        {
            get
            {
                return _SmallLevelID;
            }
            set
            {
                _SmallLevelID = value;
            }
        }

        public string LargeLevelCaption
        {
            get
            {
                return _LargeLevelCaption;
            }
            set
            {
                _LargeLevelCaption = value;
            }
        }

        public string MiddleLevelCaption
        {
            get
            {
                return _MiddleLevelCaption;
            }
            set
            {
                _MiddleLevelCaption = value;
            }
        }

        public string SmallLevelCaption
        {
            get
            {
                return _SmallLevelCaption;
            }
            set
            {
                _SmallLevelCaption = value;
            }
        }

        public Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IMaintenanceItem Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }

        /// <summary>
        /// モデル情報のセット
        /// </summary>
        public IItemViewModel RelativeItemViewModel
        {
            // Write-only: a caller can attach a view model but cannot read it back, and a later
            // assignment replaces the earlier one.
            set
            {
                _ItemViewModelInstance = value;
            }
        }

        /// <summary>
        /// The instance ID goes to PluginBaseViewInfo unchanged. Every other field starts at its
        /// default: null strings, null parent and view model, and zero-valued enums.
        /// </summary>
        public ItemInfo(uint instanceID)
            : base(instanceID)
        {

        }

        /// <summary>
        /// ページビューへのフォーカス移動時の動作
        /// </summary>
        public void PreparePage()
        {
            // Delegates directly; with RestoreItemModel as the target, this launches the external
            // restore executable.
            _ItemViewModelInstance.PreparePage();
        }

        /// <summary>
        /// ページビューからのフォーカス移動時の動作
        /// </summary>
        public void DeletePage()
        {
            // Delegates directly; RestoreItemModel.DeletePage does nothing.
            _ItemViewModelInstance.DeletePage();
        }

        /// <summary>
        /// 入力妥当性確認
        /// </summary>
        /// <returns>妥当性確認OKの場合 true </returns>
        public bool ValidatePage()
        {

            // The result is whatever the view model returns; RestoreItemModel always returns true.
            return _ItemViewModelInstance.ValidatePage();
        }

        /// <summary>
        /// 反映処理
        /// </summary>
        /// <returns></returns>
        public bool ReflectPage()
        {

            // The result is whatever the view model returns; RestoreItemModel.ReflectPage always
            // returns true.
            return _ItemViewModelInstance.ReflectPage();
         }
    }
}
