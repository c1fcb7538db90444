// Stand-in for the console that loads the plug-in: the System Config domain's request data types.
using System.Collections.Generic;

namespace Dradevio.Consoles.Domains.Datas.SystemConfigDomain
{
    public enum SettingMode
    {
        Function = 1
    }

    public enum LayoutType
    {
        TAB = 1,
        FLAT = 2
    }

    public enum SelectLevel
    {
        SelectOne = 1
    }

    /// <summary>
    /// 設定要求データ
    /// </summary>
    public interface ISettingRequestData
    {
        SettingMode SettingMode { get; set; }
        LayoutType LayoutType { get; set; }
        int TargetLevel { get; set; }
        int TargetIDNum { get; }
        ITargetLevelID TargetLevelID { get; set; }
        List<uint> LargeLevelID { get; set; }
        List<IMiddleLevelID> MiddleLevelID { get; set; }
        SelectLevel SelectLevel { get; set; }
        ISelectLevelID SelectLevelID { get; set; }
    }

    public interface ITargetLevelID
    {
        uint LargeLevel { get; set; }
        uint MiddleLevel { get; set; }
    }

    public interface ISelectLevelID
    {
        uint LargeLevel { get; set; }
        uint MiddleLevel { get; set; }
        uint SmallLevel { get; set; }
    }

    public interface IMiddleLevelID
    {
    }
}
