/*
 * Acts as both the domain extender and the maintenance item for the restore function. Its
 * constructor loads the setting modes through ItemInfoData, then FormatSettingRequestMessage
 * attaches a prepared setting request to each small level of every Function/Tab mode. The host
 * then attaches a domain model and asks for item views; each view request creates a
 * RestoreItemModel bound to its IItemInfo. GetItemInfo filters the loaded modes by mode and
 * layout. SettingCompleted reports completion through the domain model's ITileStyleLayoutManage.
 * The domain model must be attached before GetItemView or SettingCompleted runs, because both
 * query it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dradevio.Consoles.Domain.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model;
using Dradevio.Platform.CommonResources.PluginBases;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Views;
using SettingMode = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.SettingMode;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
    public class RestoreDomainExtenderModel : IMaintenanceItem, IDomainExtender
    {
        /// <summary>
        /// 保守画面上LINEのファイル設定情報
        /// </summary>
        private List<SettingMode> _listSettingMode;
        /// <summary>
        /// Kept for the object's lifetime, although the list is read from it only once, in the
        /// constructor.
        /// </summary>
        private ItemInfoData _ItemInfoData;
        private DomainExtenderBase _extenderBase = null;
        /// <summary>
        /// ItemViewModelList and ItemInfoList grow together, one entry each per GetItemView call;
        /// nothing in this class removes entries.
        /// </summary>
        private List<RestoreItemModel> ItemViewModelList = null;
        private List<IItemInfo> ItemInfoList = null;
        private ILocalizeDictionary _localizeDictionary = null;
        private IPasswordData _sysConfigInterface;
        private IPasswordManage instance = null;

        /// <summary>
        /// Set by AttachDomainModel or the DomainModel setter. RestoreItemModel reads it to get the
        /// password, and SettingCompleted reads it to report layout completion.
        /// </summary>
        private IDomainModel _domainModel = null;

        public IDomainModel DomainModel
        {
            get { return _domainModel; }
            set { _domainModel = value; }
        }

        public IPasswordData SysConfigInterface
        {
            get
            {
                return _sysConfigInterface;
            }
            set
            {
                _sysConfigInterface = value;
            }
        }

        public ILocalizeDictionary CreateDictionary()
        {
             // Every call fetches the dictionary again from the extender base and overwrites the
             // cached field.
             _localizeDictionary = _extenderBase.GetLocalizeDictionary();
            return _localizeDictionary;
        }

        public RestoreDomainExtenderModel(DomainExtenderBase extenderBase)
        {
            _extenderBase = extenderBase;
            ItemInfoList = new List<IItemInfo>();
            ItemViewModelList = new List<RestoreItemModel>();

            // The XML is read and deserialized at this point, so construction fails if
            // ItemInfoList.xml cannot be read or parsed.
            _ItemInfoData = new ItemInfoData();
            _listSettingMode = _ItemInfoData.GetItemInfo();

            // This must run after _listSettingMode is loaded, because it walks that list and fills
            // in its small levels.
            this.FormatSettingRequestMessage();

        }
     

        public bool AttachDomainModel(IDomainModel domainModel)
        {
            // Only stores the reference and always reports success.
            this._domainModel = domainModel;

            return true;

        }
        public bool DetachDomainModel(IDomainModel domainModel)
        {
            // Leaves _domainModel in place and always reports success.
            return true;
        }

        /// <summary>
        /// Declares exactly one required interface, the same maintenance-domain message interface
        /// that RestoreDomainExtender.GetDomainExtenderFeatureInfo lists as supported.
        /// </summary>
        public Type[] GetRequireCategoryInterface()
        {
            List<Type> types = new List<Type>();
            types.Add(typeof(Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain.IMaintenanceDomainMessageManageInterface));
            return types.ToArray();
        }

        /// <summary>
        /// ページビューを持つかどうかを確認する
        /// </summary>
        /// <returns>ページビューを持つならtrue</returns>
        public bool HasPluginBaseView()
        {
            // Always false, which matches GetPluginBaseView always returning null.
            return false;
        }

        /// <summary>
        /// ページビューを取得する
        /// </summary>
        /// <returns>ページビュー</returns>
        public PluginBaseView GetPluginBaseView()
        {
            return null;
        }

        /// <summary>
        /// The RestoreItemModel constructor registers itself on iteminfo and reads the password
        /// from the attached domain model, so AttachDomainModel must already have run. The method
        /// returns null because the item supplies no view of its own.
        /// </summary>
        public PluginBaseView GetItemView(IItemInfo iteminfo)
        {
            //  ビューモデルの生成

            RestoreItemModel RestoreItemVM = new RestoreItemModel(iteminfo, this);
           
            ItemInfoList.Add(iteminfo);
            ItemViewModelList.Add(RestoreItemVM);

            return null;
        }

        public List<SettingMode> GetItemInfo(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode settingMode, Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType layoutType)
        {
            // Enum.ToObject converts each entry's raw Mode and Type.Type values to the
            // maintenance-domain enums, so entries match by numeric value. For example, asking for
            // (Function, Tab) keeps an entry whose Mode equals Function's underlying value and
            // whose Type.Type equals Tab's. A non-integral value makes ToObject throw, and the
            // result is a new list that is empty when nothing matches.
            return _listSettingMode.Where(x => (Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode)Enum.ToObject(typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode), x.Mode) == settingMode
                                                  && (Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType)Enum.ToObject(typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType), x.Type.Type) == layoutType).ToList();
        }

        /// <summary>
        /// 設定要求電文をフォーマットする
        /// </summary>
        private void FormatSettingRequestMessage()
        {
            // Each holds the numeric form of the current level's hexadecimal ID, reused by the
            // nested loops below.
            uint LargeLevelID;
            uint MiddleLevelID;
            uint SmallLevelID;

            foreach (SettingMode settingMode in _listSettingMode)
            {
                // Enum.Parse on ToString() accepts either a member name or a numeric string, so
                // here Mode and Type.Type are matched through their text. Only entries with
                // Function mode and Tab layout get alternate requests.
                if (((Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode)Enum.Parse(typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode), settingMode.Mode.ToString())) == Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode.Function &&
                     ((Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType)Enum.Parse(typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType), settingMode.Type.Type.ToString())) == Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType.Tab)
                {
                    foreach (LargeLevel largeLevel in settingMode.Type.ListLargeLevel)
                    {
                        // Substring(2) drops the first two characters and reads the rest as
                        // hexadecimal; for example, "0x1A" gives 26. A string shorter than two
                        // characters, a non-hex digit, or a value beyond uint's range throws.
                        LargeLevelID = Convert.ToUInt32(largeLevel.LargeLevelID.Substring(2), 16);

                        foreach (MidLevel midLevel in largeLevel.MidLevelList)
                        {
                            MiddleLevelID = Convert.ToUInt32(midLevel.MiddleLevelID.Substring(2),16);

                            foreach (SmallLevel smallLevel in midLevel.SmallLevelList)
                            {
                                SmallLevelID = Convert.ToUInt32(smallLevel.SmallLevelID.Substring(2), 16);

                                // Each small level is marked to send an alternate request, built
                                // from its own large, middle and small IDs.
                                smallLevel.SendAlternateRequest = SendAlternativeRequest.ActualExist;
                                // The target is level 2 under the large level, with the middle
                                // level set to 0, and the selection is exactly this small level.
                                // For example, IDs 0x01, 0x02 and 0x03 give target (1, 0) and
                                // selection (1, 2, 3). Because the layout is TAB, TargetIDNum on
                                // this request returns 0.
                                smallLevel.AlternateRequestData = new SettingRequestData()
                                {
                                    SettingMode = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.SettingMode.Function,
                                    LayoutType = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.LayoutType.TAB,
                                    TargetLevel = 2,
                                    TargetLevelID = new TargetLevelID()
                                    {
                                        LargeLevel = LargeLevelID,
                                        MiddleLevel = 0
                                    },
                                    SelectLevel = Dradevio.Consoles.Domains.Datas.SystemConfigDomain.SelectLevel.SelectOne,
                                    SelectLevelID = new SelectLevelID()
                                    {
                                        LargeLevel = LargeLevelID,
                                        MiddleLevel = MiddleLevelID,
                                        SmallLevel = SmallLevelID
                                    }
                                };
                            }
                        }
                    }
                }

            }
        }

        public void SettingCompleted()
        {         
            // This is reached from both the restore tool's Exited handler and CloseDomainExtender.
            // It throws if no domain model is attached, otherwise it calls SettingCompleted with 0
            // and 0.
            ITileStyleLayoutManage instance = this.DomainModel.QueryInterface<ITileStyleLayoutManage>();           
            instance.SettingCompleted(0, 0);    
        }

    }
}
