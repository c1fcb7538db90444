/*
 * Tests the item list that the plug-in reads from ItemInfoList.xml beside its assembly, using a
 * model built as the console builds it. The checks cover the shipped Function/Tab entry with its
 * alternate request and the empty lists that undefined mode or layout values give. They also
 * rewrite the file for a while to show that entries of another mode or layout get no alternate
 * request. The last test checks the required interface and localize dictionary the model hands
 * out. xUnit runs the tests of one class one after another, so the temporary rewrite does not race
 * with the other tests here.
 */
using System.Collections.Generic;
using System.IO;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Interfaces;
using PlatformCore.Host;
using Xunit;
using Config = Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Core = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Tests
{
    /// <summary>
    /// The item list read from ItemInfoList.xml. Every test that reads or writes the file is here.
    /// </summary>
    public class ItemListTests
    {
        /// <summary>
        /// Creates the model as the console does and attaches the domain model to it.
        /// </summary>
        internal static RestoreDomainExtenderModel CreateModel(RestoreDomainExtender plugin, IDomainModel domainModel)
        {
            // The plug-in returns itself for IDomainExtenderCreator, as PluginTests checks.
            IDomainExtenderCreator creator = plugin.QueryInterface<IDomainExtenderCreator>();
            // The option is null here; PluginTests shows the instance list does not depend on its
            // arguments, and its first entry is the only one.
            IDomainExtender extender = creator.GetDomainExtender(creator.GetDomainExtenderInstanceInfo(domainModel, null)[0], domainModel);
            Assert.True(extender.AttachDomainModel(domainModel));
            // The cast holds because GetDomainExtender returns the model, which also implements
            // IMaintenanceItem.
            return (RestoreDomainExtenderModel)extender;
        }

        /// <summary>
        /// Each Assert.Single fails unless there is exactly one large level, one mid level and one
        /// small level, and then returns that element.
        /// </summary>
        private static Core.SmallLevel OnlySmallLevel(Core.SettingMode entry)
        {
            return Assert.Single(Assert.Single(Assert.Single(entry.Type.ListLargeLevel).MidLevelList).SmallLevelList);
        }

        [Fact]
        public void FunctionTabListsTheShippedEntryWithItsAlternateRequest()
        {
            IMaintenanceItem item = CreateModel(new RestoreDomainExtender(), new MaintenanceDomainModel("secret"));

            // The shipped file has exactly one entry for Function/Tab.
            Core.SmallLevel small = OnlySmallLevel(Assert.Single(item.GetItemInfo(SettingMode.Function, LayoutType.Tab)));

            // The shipped small level carries ActualExist, and the request data checked below is
            // present on it.
            Assert.Equal(Core.SendAlternativeRequest.ActualExist, small.SendAlternateRequest);
            SettingRequestData request = Assert.IsType<SettingRequestData>(small.AlternateRequestData);
            Assert.Equal(Config.SettingMode.Function, request.SettingMode);
            Assert.Equal(Config.LayoutType.TAB, request.LayoutType);
            Assert.Equal(2, request.TargetLevel);
            Assert.Equal(new uint[] { 0x1A, 0 }, new[] { request.TargetLevelID.LargeLevel, request.TargetLevelID.MiddleLevel });
            Assert.Equal(Config.SelectLevel.SelectOne, request.SelectLevel);
            // These select IDs match the item IDs that RestorePageTests opens.
            Assert.Equal(new uint[] { 0x1A, 0x02, 0x0C }, new[] { request.SelectLevelID.LargeLevel, request.SelectLevelID.MiddleLevel, request.SelectLevelID.SmallLevel });
        }

        [Fact]
        public void AModeOrLayoutWithNoEntryListsNothing()
        {
            IMaintenanceItem item = CreateModel(new RestoreDomainExtender(), new MaintenanceDomainModel("secret"));

            // A cast of 2 gives a value not defined in either enum, so no entry matches and each
            // list is empty.
            Assert.Empty(item.GetItemInfo((SettingMode)2, LayoutType.Tab));
            Assert.Empty(item.GetItemInfo(SettingMode.Function, (LayoutType)2));
        }

        [Fact]
        public void EntriesOfAnotherModeOrLayoutGetNoAlternateRequest()
        {
            // The file is rewritten before the model is created, and the shipped text is written
            // back in finally even when an assertion fails.
            string path = Path.Combine(Path.GetDirectoryName(typeof(RestoreDomainExtender).Assembly.Location), "ItemInfoList.xml");
            string shipped = File.ReadAllText(path);
            // This is one large, mid and small level with IDs 0x01 and no SendAlternateRequest
            // element.
            string level = "<ListLargeLevel><LargeLevel><LargeLevelID>0x01</LargeLevelID><MidLevelList><MidLevel><MiddleLevelID>0x01</MiddleLevelID>"
                + "<SmallLevelList><SmallLevel><SmallLevelID>0x01</SmallLevelID></SmallLevel></SmallLevelList></MidLevel></MidLevelList></LargeLevel></ListLargeLevel>";
            // Each of the two entries differs from Function/Tab in one field: mode 2 with layout
            // 1, and mode 1 with layout 2.
            File.WriteAllText(path, "<ItemInfo><SettingModeList>"
                + "<SettingMode><Mode>2</Mode><Type><Type>1</Type>" + level + "</Type></SettingMode>"
                + "<SettingMode><Mode>1</Mode><Type><Type>2</Type>" + level + "</Type></SettingMode>"
                + "</SettingModeList></ItemInfo>");
            try
            {
                IMaintenanceItem item = CreateModel(new RestoreDomainExtender(), new MaintenanceDomainModel("secret"));

                // The first query matches only the mode-2 entry and the second only the layout-2
                // entry, so together they give the 2 entries asserted.
                List<Core.SettingMode> entries = item.GetItemInfo((SettingMode)2, LayoutType.Tab);
                entries.AddRange(item.GetItemInfo(SettingMode.Function, (LayoutType)2));
                Assert.Equal(2, entries.Count);
                foreach (Core.SettingMode entry in entries)
                {
                    Core.SmallLevel small = OnlySmallLevel(entry);
                    // With no SendAlternateRequest element, the value stays the enum's default of
                    // 0.
                    Assert.Equal(default(Core.SendAlternativeRequest), small.SendAlternateRequest);
                    Assert.Null(small.AlternateRequestData);
                }
            }
            finally
            {
                File.WriteAllText(path, shipped);
            }
        }

        [Fact]
        public void NamesItsRequiredInterfaceAndGivesTheHostDictionary()
        {
            RestoreDomainExtender plugin = new RestoreDomainExtender();
            RestoreDomainExtenderModel model = CreateModel(plugin, new MaintenanceDomainModel("secret"));

            // This is the same single interface that the feature info lists as required in
            // PluginTests.
            Assert.Equal(new[] { typeof(IMaintenanceDomainMessageManageInterface) }, model.GetRequireCategoryInterface());
            // CreateDictionary returns the very instance the plug-in base class holds, not a new
            // dictionary.
            Assert.Same(plugin.GetLocalizeDictionary(), model.CreateDictionary());
        }
    }
}
