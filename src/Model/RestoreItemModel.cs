/*
 * View model for one restore item. On construction it registers itself with its IItemInfo and
 * reads a password from the domain model. When the page is prepared, it launches a fixed restore
 * executable with that password as the argument. The process's exit raises Exited, which reports
 * SettingCompleted to the extender model; CloseDomainExtender reports the same completion
 * directly.
 */
using System;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Interfaces;
using Dradevio.Platform.Frameworks.Views;
using Dradevio.Consoles.Domain.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model;
using System.Xml.Serialization;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;
using System.Diagnostics;
using System.Windows;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using System.IO.Pipes;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
    public class RestoreItemModel : IItemViewModel
    {
        private string _password;  
        private IItemInfo ItemInfo = null;
        private RestoreDomainExtenderModel _DomainExtModel = null;
        private IPasswordManage PasswordIf = null;

        /// <summary>
        /// A single Process object is reused for every launch from PreparePage.
        /// </summary>
        private Process externalExe = new System.Diagnostics.Process();

        public RestoreItemModel(IItemInfo _ItemInfo, RestoreDomainExtenderModel _Model)
        {
            _ItemInfo.RelativeItemViewModel = this;
            this.ItemInfo = _ItemInfo;
            _DomainExtModel = _Model;
            // The tool's exit is the only signal that the restore is complete. The handler is
            // added once here, because the same Process object is started at every PreparePage.
            externalExe.Exited += OnExeExited;

            // This needs _DomainExtModel assigned first and a domain model already attached,
            // because GetPassword queries it.
            GetPassword();
        }


        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Each call replaces StartInfo and starts the same Process again, so Exited fires once per
        /// run. The argument is the password read at construction; later changes to the stored
        /// password are not picked up.
        /// </summary>
        public void PreparePage()
        {
            //リストア用の実行ファイル設定
            externalExe.StartInfo = new System.Diagnostics.ProcessStartInfo(@"C:\DradeVio\Console\Bin\Restore.exe");
            //ファイル引数はパスワード
            externalExe.StartInfo.Arguments = Password;
          
            //実行ファイル終了のコールバック設定
            externalExe.EnableRaisingEvents = true;
            externalExe.Start();

        }

        private void OnExeExited(object sender, EventArgs e)
        {
            // Without a SynchronizingObject on the Process, Exited is raised on a thread-pool
            // thread, so SettingCompleted runs there rather than on the UI thread.
            _DomainExtModel.SettingCompleted();
        }

        public void DeletePage()
        {

        }

        /// <summary>
        /// Always succeeds, so the host never sees a reflect failure from this page.
        /// </summary>
        public bool ReflectPage()
        {
            // Do nothing.
            return true;
        }

        /// <summary>
        /// Always valid, so the host never blocks on this page's input.
        /// </summary>
        public bool ValidatePage()
        {
            return true;
        }

        /////////////////////////////////////////////////////////////////////

        /// <summary>
        /// OKボタンクリックイベント処理
        /// </summary>
        /// <param name="param">パラメータ</param>
        internal void OnDefaultButtonClick(object param)
        {
        }

        public void CloseDomainExtender()
        {
            // Close domain extender
            _DomainExtModel.SettingCompleted();
        }

        //パラメータパスワードを取得
        public void GetPassword()
        {
            // Get password
            PasswordIf = _DomainExtModel.DomainModel.QueryInterface<IPasswordManage>();
            // The password is read once, at construction, and kept in Password.
            Password = PasswordIf.GetPassword();       
        }
    }
}
