/*
 * Code-behind for the restore item's XAML view; the only setup it does is loading the markup in
 * the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Dradevio.Platform.Frameworks.Views;

using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.ViewModel;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.View
{
    /// <summary>
    /// RestoreItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class RestoreItemView : PluginBaseView
    {
        /// <summary>
        /// 設定画面のクラス
        /// </summary>
        public RestoreItemView()
        {
            // Builds the controls declared in RestoreItemView.xaml; nothing else is initialized
            // here.
            InitializeComponent();
        }
    }
}
