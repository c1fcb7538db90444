// Stand-in for the console that loads the plug-in: its information classes, only the members the plug-in and its host use.
using System;

namespace Dradevio.Platform.Frameworks.Infos
{
    /// <summary>
    /// 初期化処理結果
    /// </summary>
    public class PluginInitializeResult
    {
    }

    /// <summary>
    /// メッセージ結果情報
    /// </summary>
    public class MessageResultInfo
    {
    }

    /// <summary>
    /// ドメイン拡張機能オプション
    /// </summary>
    public class DomainExtenderOption
    {
    }

    /// <summary>
    /// ドメイン拡張機能インスタンス情報
    /// </summary>
    public class DomainExtenderInstanceInfo
    {
        public DomainExtenderInstanceInfo(string name, uint id, bool create)
        {
            Name = name;
            ID = id;
            Create = create;
        }

        public string Name { get; }

        public uint ID { get; }

        public bool Create { get; }
    }

    /// <summary>
    /// ドメイン拡張機能の機能情報
    /// </summary>
    public class DomainExtenderFeatureInfo
    {
        public DomainExtenderInstanceInfo DomainExtenderInstanceInfo { get; set; }

        public DomainExtenderSupportedInfo DomainExtenderSupportedInfo { get; set; }
    }

    /// <summary>
    /// ドメイン拡張機能のサポート情報
    /// </summary>
    public class DomainExtenderSupportedInfo
    {
        public DomainExtenderSupportedInfo(string domainName, Type[] requiredInterfaces, Type[] optionalInterfaces, Type providedInterface)
        {
            DomainName = domainName;
            RequiredInterfaces = requiredInterfaces;
            ProvidedInterface = providedInterface;
        }

        public string DomainName { get; }

        public Type[] RequiredInterfaces { get; }

        public Type ProvidedInterface { get; }
    }

    /// <summary>
    /// ページビュー情報
    /// </summary>
    public class PluginBaseViewInfo
    {
        public PluginBaseViewInfo(uint instanceID)
        {
        }
    }
}
