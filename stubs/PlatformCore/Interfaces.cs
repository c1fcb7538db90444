// Stand-in for the console that loads the plug-in: its platform interfaces, only the members the plug-in uses.
using System;

namespace Dradevio.Platform.Frameworks.Interfaces
{
    /// <summary>
    /// インターフェース取得
    /// </summary>
    public interface IQuery
    {
        T QueryInterface<T>();
    }

    /// <summary>
    /// プラグイン情報
    /// </summary>
    public interface IPlugin
    {
        string GetAutherName();
        string GetDescription();
        string GetOfficialName();
        string GetVersion();
        ReceiveMessageResult OnEditMessageRcvd(IPlugin sender, IMessage message, MessageKind messageKind, Infos.MessageResultInfo resultInfo, ReceiveMethod method);
    }

    /// <summary>
    /// プラットフォーム情報
    /// </summary>
    public interface IPlatformAccessor
    {
        ILog GetLog();
    }

    /// <summary>
    /// ログ出力
    /// </summary>
    public interface ILog
    {
        void Debug(string message);
    }

    /// <summary>
    /// ドメインモデル
    /// </summary>
    public interface IDomainModel
    {
        T QueryInterface<T>();
    }

    /// <summary>
    /// ドメイン拡張機能
    /// </summary>
    public interface IDomainExtender
    {
        bool AttachDomainModel(IDomainModel domainModel);
        bool DetachDomainModel(IDomainModel domainModel);
        Type[] GetRequireCategoryInterface();
    }

    /// <summary>
    /// ローカライズ辞書
    /// </summary>
    public interface ILocalizeDictionary
    {
    }

    /// <summary>
    /// メッセージ
    /// </summary>
    public interface IMessage
    {
    }

    public enum MessageKind
    {
    }

    public enum ReceiveMethod
    {
    }

    public enum ReceiveMessageResult
    {
        PLUGIN_RETURN_FALSE
    }
}
