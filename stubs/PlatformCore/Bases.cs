// Stand-in for the console that loads the plug-in: the creator interfaces, the plug-in base class and the view base.
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;

namespace Dradevio.Platform.Frameworks.Creators
{
    /// <summary>
    /// プラグイン生成
    /// </summary>
    public interface IPluginCreator
    {
        PluginInitializeResult Initialize();
        PluginInitializeResult InitializeEnd();
        IPlugin GetPlugin();
    }

    /// <summary>
    /// ドメイン拡張機能生成
    /// </summary>
    public interface IDomainExtenderCreator
    {
        DomainExtenderInstanceInfo[] GetDomainExtenderInstanceInfo(IDomainModel domainExtenderModel, DomainExtenderOption option);
        DomainExtenderFeatureInfo[] GetDomainExtenderFeatureInfo();
        IDomainExtender GetDomainExtender(DomainExtenderInstanceInfo domainExtenderInfo, IDomainModel domainModel);
    }
}

namespace Dradevio.Platform.CommonResources.PluginBases
{
    /// <summary>
    /// ドメイン拡張機能プラグインの基底クラス
    /// </summary>
    public abstract class DomainExtenderBase : IPluginCreator, IDomainExtenderCreator
    {
        /// <summary>
        /// プラットフォーム情報(ホストが SetPlatformAccessor で渡す)
        /// </summary>
        protected IPlatformAccessor platform;

        private readonly ILocalizeDictionary _localizeDictionary = new PlatformCore.Host.LocalizeDictionary();

        /// <summary>
        /// ホストがプラットフォーム情報を渡す
        /// </summary>
        public void SetPlatformAccessor(IPlatformAccessor platformAccessor)
        {
            platform = platformAccessor;
        }

        public virtual PluginInitializeResult Initialize()
        {
            return new PluginInitializeResult();
        }

        public virtual PluginInitializeResult InitializeEnd()
        {
            return new PluginInitializeResult();
        }

        public abstract IPlugin GetPlugin();

        public abstract DomainExtenderInstanceInfo[] GetDomainExtenderInstanceInfo(IDomainModel domainExtenderModel, DomainExtenderOption option);

        public abstract DomainExtenderFeatureInfo[] GetDomainExtenderFeatureInfo();

        public abstract IDomainExtender GetDomainExtender(DomainExtenderInstanceInfo domainExtenderInfo, IDomainModel domainModel);

        /// <summary>
        /// ホストのローカライズ辞書を取得する
        /// </summary>
        public ILocalizeDictionary GetLocalizeDictionary()
        {
            return _localizeDictionary;
        }
    }
}

namespace Dradevio.Platform.Frameworks.Views
{
    /// <summary>
    /// ページビューの基底クラス。Mono に WPF がないため、ここではコントロールではない。
    /// </summary>
    public class PluginBaseView
    {
    }
}
