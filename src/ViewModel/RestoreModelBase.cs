/*
 * Base for view models that raise PropertyChanged. OnPropertyChanged first checks the name against
 * the object's properties through TypeDescriptor and raises nothing for an unknown name.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.ViewModel;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.ViewModel
{
    public class RestoreModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティの変更の通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの確認
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        public bool VerifyPropertyName(string propertyName)
        {
            // TypeDescriptor inspects the runtime type, so properties declared in derived classes
            // count. The lookup needs the exact, case-sensitive name.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// プロパティの変更
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (!this.VerifyPropertyName(propertyName))
            {
                return;
            }

            // Copying the delegate to a local before the null check stops a handler removed on
            // another thread from causing a null call between the check and the invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (null != handler)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }
    }
}
