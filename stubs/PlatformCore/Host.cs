// Stand-in for the console that loads the plug-in: what the host hands in (platform log, localize
// dictionary, Maintenance domain model with its password and tile-layout services).
using System;
using System.Collections.Generic;
using System.Threading;
using Dradevio.Consoles.Domain.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Interfaces;

namespace PlatformCore.Host
{
    /// <summary>
    /// プラットフォーム情報。ログは各行をコンソールに書き、Lines に残す。
    /// </summary>
    public class PlatformAccessor : IPlatformAccessor, ILog
    {
        public List<string> Lines { get; } = new List<string>();

        public ILog GetLog()
        {
            return this;
        }

        public void Debug(string message)
        {
            Lines.Add(message);
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// ホストのローカライズ辞書
    /// </summary>
    public class LocalizeDictionary : ILocalizeDictionary
    {
    }

    /// <summary>
    /// メンテナンスドメインのモデル。システムパスワードを答え、SettingCompleted の呼び出しを記録する。
    /// </summary>
    public class MaintenanceDomainModel : IDomainModel, IPasswordManage, ITileStyleLayoutManage
    {
        private readonly string _password;
        private readonly List<int[]> _settingCompleted = new List<int[]>();

        public MaintenanceDomainModel(string password)
        {
            _password = password;
        }

        public T QueryInterface<T>()
        {
            if (typeof(T) == typeof(IPasswordManage) || typeof(T) == typeof(ITileStyleLayoutManage))
            {
                return (T)(object)this;
            }
            return default(T);
        }

        public string GetPassword()
        {
            return _password;
        }

        public void SettingCompleted(int firstValue, int secondValue)
        {
            lock (_settingCompleted)
            {
                _settingCompleted.Add(new[] { firstValue, secondValue });
                Monitor.PulseAll(_settingCompleted);
            }
        }

        /// <summary>
        /// SettingCompleted が count 回来るまで待ち、それまでの呼び出しの引数を返す(来なければ時間切れで返す)
        /// </summary>
        public List<int[]> WaitSettingCompleted(int count, int millisecondsTimeout)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(millisecondsTimeout);
            TimeSpan remaining;
            lock (_settingCompleted)
            {
                while (_settingCompleted.Count < count && (remaining = end - DateTime.UtcNow) > TimeSpan.Zero)
                {
                    Monitor.Wait(_settingCompleted, remaining);
                }
                return new List<int[]>(_settingCompleted);
            }
        }
    }
}
