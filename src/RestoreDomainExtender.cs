/*
 * Plugin entry point that the platform loads. It reports fixed name, description and author
 * strings plus the file version, answers interface queries for its two creator roles, and
 * describes one domain extender instance serving the maintenance domain. Initialize stores the
 * platform accessor and this plugin in the nested static holders, and the logging calls depend on
 * that. GetDomainExtender builds a RestoreDomainExtenderModel, which reads the item list XML and
 * prepares its setting requests. Edit messages are logged and declined.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model;
using Dradevio.Platform.CommonResources.PluginBases;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;
using System.Windows;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using System.Reflection;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender
{
    public class RestoreDomainExtender : DomainExtenderBase, IPlugin, IQuery
    {
        /// <summary>
        /// Holds the model most recently created; each GetDomainExtender call replaces it.
        /// </summary>
        private RestoreDomainExtenderModel _domainModel;


        public RestoreDomainExtender()
        {
        }

        /// <summary>
        /// 作成者を取得する
        /// </summary>
        /// <returns>作成者</returns>
        public string GetAutherName()
        {
            // Returns a fixed literal.
            return "DRADEVIO";
        }

        /// <summary>
        /// 説明を取得する
        /// </summary>
        /// <returns>説明</returns>
        public string GetDescription()
        {
            return "RestoreDomainExtender";
        }

        /// <summary>
        /// 正式名称を取得する
        /// </summary>
        /// <returns>正式名称</returns>
        public string GetOfficialName()
        {
            // The official name also serves as the instance name in both
            // GetDomainExtenderInstanceInfo and GetDomainExtenderFeatureInfo, so changing it
            // renames the extender in both.
            return "RestoreDomainExtender";
        }

        /// <summary>
        /// バージョン番号を取得する
        /// </summary>
        /// <returns>バージョン番号</returns>
        public string GetVersion()
        {
            // Reads the file version of this assembly's file on disk, which is separate from the
            // assembly version.
            System.Diagnostics.FileVersionInfo ver = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            return ver.FileVersion;
        }

        /// <summary>
        /// 指定したインターフェースを取得する
        /// </summary>
        /// <typeparam name="T">取得するインターフェース</typeparam>
        /// <returns>インターフェースオブジェクト</returns>
        public T QueryInterface<T>()
        {

            // The comparison is on the exact type: only IPluginCreator and IDomainExtenderCreator
            // return this object. Any other type, even a related interface, gets default(T), which
            // is null for an interface.
            if (typeof(T).Equals(typeof(IPluginCreator)))
            {

                return (T)(object)this;

            }
            else if (typeof(T).Equals(typeof(IDomainExtenderCreator)))
            {

                return (T)(object)this;
            }
            else
            {
                return default(T);
            }

        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>初期化処理結果</returns>
        public override PluginInitializeResult Initialize()
        {
            // The holders must be filled before any Platform.Log use, because Log calls through
            // the stored accessor; the debug lines just below depend on this order.
            Platform.Instance = platform;
            Plugin.Instance = this;

            Platform.Log.Debug("Restore:Initialize:Start");
            Platform.Log.Debug("Restore:Initialize:End");

            return base.Initialize();
        }

        /// <summary>
        /// 編集メッセージハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="message">メッセージ</param>
        /// <param name="messageKind">メッセージ区分</param>
        /// <param name="resultInfo">結果情報</param>
        /// <param name="method">メッセージ受信メソッド</param>
        /// <returns>メッセージ受信処理結果</returns>
        public ReceiveMessageResult OnEditMessageRcvd(IPlugin sender, IMessage message, MessageKind messageKind, MessageResultInfo resultInfo, ReceiveMethod method)
        {
            Platform.Log.Debug("Restore:OnEditMessageRcvd:Start");

            Platform.Log.Debug("Restore:OnEditMessageRcvd:End");

            // Only logs entry and exit, and returns PLUGIN_RETURN_FALSE for every message without
            // examining it.
            return ReceiveMessageResult.PLUGIN_RETURN_FALSE;
        }

        /// <summary>
        /// プラグイン情報を取得する
        /// </summary>
        /// <returns>プラグイン情報</returns>
        public override IPlugin GetPlugin()
        {
            return this;
        }

        /// <summary>
        /// ドメイン拡張機能のインスタンス情報を取得する
        /// </summary>
        /// <param name="domainExtenderModel">ドメイン拡張機能インスタンス情報</param>
        /// <param name="option">オプション情報</param>
        /// <returns>ドメイン拡張機能のインスタンス情報</returns>
        public override DomainExtenderInstanceInfo[] GetDomainExtenderInstanceInfo(IDomainModel domainExtenderModel, DomainExtenderOption option)
        {
            // Builds a single entry with extender ID 0 and the creation flag set to true.
            List<DomainExtenderInstanceInfo> instanceInfoList = new List<DomainExtenderInstanceInfo>();

            //  拡張機能のインスタンス情報を作成する
            //  DomainExtenderInstanceInfoコンストラクタの引数:拡張機能名、拡張機能ID、生成フラグ
            DomainExtenderInstanceInfo instanceInfo = new DomainExtenderInstanceInfo(
                this.GetOfficialName(),
                0, true);

            //  生成ドメイン拡張機能インスタンス情報リストに追加する
            instanceInfoList.Add(instanceInfo);

            return instanceInfoList.ToArray();

        }

        /// <summary>
        /// ドメイン拡張機能の機能情報を取得する
        /// </summary>
        /// <returns>ドメイン拡張機能の機能情報</returns>
        public override DomainExtenderFeatureInfo[] GetDomainExtenderFeatureInfo()
        {

            // DomainExtenderInstanceInfoコンストラクタの引数:拡張機能名、拡張機能ID、生成フラグ
            List<DomainExtenderFeatureInfo> featureInfoList = new List<DomainExtenderFeatureInfo>();
            DomainExtenderFeatureInfo featureInfo = new DomainExtenderFeatureInfo();
            DomainExtenderInstanceInfo instanceInfo = new DomainExtenderInstanceInfo(GetOfficialName(), 0, true);
            featureInfo.DomainExtenderInstanceInfo = instanceInfo;

            List<Type> supported = new List<Type>();
            //  メンテナンスドメインが要求する機能 - IMaintenanceDomainMessageManageInterface
            supported.Add(typeof(IMaintenanceDomainMessageManageInterface));
            // Declares support for the domain named "MaintenanceDomain", offering
            // IMaintenanceDomainMessageManageInterface and using IMaintenanceItem as the item
            // type. The same interface appears in
            // RestoreDomainExtenderModel.GetRequireCategoryInterface.
            DomainExtenderSupportedInfo domainExtenderSupportedInfo = new DomainExtenderSupportedInfo("MaintenanceDomain", supported.ToArray(), null, typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.IMaintenanceItem));
            featureInfo.DomainExtenderSupportedInfo = domainExtenderSupportedInfo;

            featureInfoList.Add(featureInfo);
            return featureInfoList.ToArray();
        }

        /// <summary>  
        /// ドメイン拡張機能のインターフェースを取得する
        /// </summary>
        /// <param name="domainExtenderInfo">拡張機能のインスタンス情報</param>
        /// <param name="domainModel">ドメインモデル</param>
        /// <returns>拡張機能のインターフェース</returns>
        public override IDomainExtender GetDomainExtender(DomainExtenderInstanceInfo domainExtenderInfo, IDomainModel domainModel)
        {
            // Both arguments are ignored, and a new model is built on each call. Its constructor
            // reads ItemInfoList.xml, so a missing file surfaces here as an exception; the domain
            // model is attached later through AttachDomainModel.
            _domainModel = new RestoreDomainExtenderModel(this);

            return _domainModel;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>初期化処理結果</returns>
        public override PluginInitializeResult InitializeEnd()
        {
            return base.InitializeEnd();
        }

        /// <summary>
        /// プラットフォーム情報アクセス用クラス
        /// </summary>
        internal static class Platform
        {
            /// <summary>
            /// プラットフォーム情報
            /// </summary>
            private static IPlatformAccessor _platform;

            /// <summary>
            /// プラットフォーム情報取得および設定
            /// </summary>
            internal static IPlatformAccessor Instance
            {
                get { return _platform; }
                set { _platform = value; }
            }

            /// <summary>
            /// ログ出力用インターフェース情報
            /// </summary>
            internal static ILog Log
            {
                // Every access calls GetLog on the stored accessor, so any use before Initialize
                // sets Instance throws.
                get { return _platform.GetLog(); }
            }
        }

        /// <summary>
        /// プラグイン情報アクセス用クラス
        /// </summary>
        internal static class Plugin
        {
            /// <summary>
            /// プラグイン情報
            /// </summary>
            private static IPlugin _plugin;

            /// <summary>
            /// プラグイン情報取得および設定
            /// </summary>
            internal static IPlugin Instance
            {
                get { return _plugin; }
                set { _plugin = value; }
            }
        }

    }
}
