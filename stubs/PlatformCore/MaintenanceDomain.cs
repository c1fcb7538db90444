// Stand-in for the console that loads the plug-in: the Maintenance domain's interfaces and the item list's shape.
using System.Collections.Generic;
using System.Xml.Serialization;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Views;

namespace Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain
{
    public interface IMaintenanceDomainMessageManageInterface
    {
    }
}

namespace Dradevio.Consoles.Domain.Interfaces.MaintenanceDomain
{
    /// <summary>
    /// システムパスワード管理
    /// </summary>
    public interface IPasswordManage
    {
        string GetPassword();
    }

    /// <summary>
    /// タイル形式レイアウト管理
    /// </summary>
    public interface ITileStyleLayoutManage
    {
        void SettingCompleted(int firstValue, int secondValue);
    }

    public interface IPasswordData
    {
    }
}

namespace Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain
{
    /// <summary>
    /// 保守画面の項目(ホストがモデルに対して呼ぶもの)
    /// </summary>
    public interface IMaintenanceItem
    {
        List<Core.SettingMode> GetItemInfo(SettingMode settingMode, LayoutType layoutType);
        PluginBaseView GetItemView(IItemInfo iteminfo);
        bool HasPluginBaseView();
        PluginBaseView GetPluginBaseView();
        ILocalizeDictionary CreateDictionary();
    }

    /// <summary>
    /// 項目情報
    /// </summary>
    public interface IItemInfo
    {
        IItemViewModel RelativeItemViewModel { set; }
        string LargeLevelID { get; set; }
        string MiddleLevelID { get; set; }
        string SmallLevelID { get; set; }
        SettingMode Mode { get; set; }
        LayoutType Type { get; set; }
        IMaintenanceItem Parent { get; set; }
        void PreparePage();
        void DeletePage();
        bool ValidatePage();
        bool ReflectPage();
    }

    /// <summary>
    /// 項目のビューモデル
    /// </summary>
    public interface IItemViewModel
    {
        void PreparePage();
        void DeletePage();
        bool ValidatePage();
        bool ReflectPage();
    }

    public enum SettingMode
    {
        Function = 1
    }

    public enum LayoutType
    {
        Tab = 1
    }
}

namespace Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core
{
    /// <summary>
    /// ItemInfoList.xml のルート
    /// </summary>
    public class ItemInfo
    {
        public List<SettingMode> SettingModeList { get; set; }
    }

    /// <summary>
    /// 設定モード(Mode と Type.Type は数値)
    /// </summary>
    public class SettingMode
    {
        public int Mode { get; set; }
        public SettingType Type { get; set; }
    }

    public class SettingType
    {
        public int Type { get; set; }
        public List<LargeLevel> ListLargeLevel { get; set; }
    }

    public class LargeLevel
    {
        public string LargeLevelID { get; set; }
        public List<MidLevel> MidLevelList { get; set; }
    }

    public class MidLevel
    {
        public string MiddleLevelID { get; set; }
        public List<SmallLevel> SmallLevelList { get; set; }
    }

    public class SmallLevel
    {
        public string SmallLevelID { get; set; }
        public SendAlternativeRequest SendAlternateRequest { get; set; }

        [XmlIgnore]
        public ISettingRequestData AlternateRequestData { get; set; }
    }

    public enum SendAlternativeRequest
    {
        ActualExist = 1
    }
}
