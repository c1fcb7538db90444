/*
 * Loads the item list once, in the constructor, by XML-deserializing ItemInfoList.xml from the
 * folder of the executing assembly, and exposes the setting modes it contains.
 * RestoreDomainExtenderModel creates one of these in its own constructor, so a missing or
 * malformed file makes that constructor throw.
 */
using System.Collections.Generic;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;
using System.Reflection;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
        public class ItemInfoData
        {
            private Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo _ItemInfo = new Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo();
            /// <summary>
            /// This is the folder of the running assembly; the constructor appends the file name
            /// with a backslash separator.
            /// </summary>
            private string _ApplicationRootPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            public ItemInfoData()
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo));
                System.IO.TextReader reader = new System.IO.StreamReader(_ApplicationRootPath + "\\ItemInfoList.xml");
                try
                {
                    _ItemInfo = (Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core.ItemInfo)serializer.Deserialize(reader);
                }
                finally
                {
                    // The finally block closes the reader even when Deserialize throws; the
                    // exception still propagates to the caller.
                    reader.Close();
                }
            }

            public List<SettingMode> GetItemInfo()
            {
                // Returns the SettingModeList of the object deserialized in the constructor.
                return _ItemInfo.SettingModeList;
            }
        }
}
