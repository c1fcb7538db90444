/*
 * Runs the Restore plug-in the way a host console would. It creates the plug-in, hands in a
 * platform accessor and runs both initialize steps. It then builds an extender for the first
 * instance and attaches a MaintenanceDomainModel that holds the password from the command line.
 * For each small level of the chosen mode and layout, it opens an ItemInfo and waits for one more
 * SettingCompleted call to be recorded before validating, reflecting and deleting the page. It
 * exits with 2 when no password is given and 1 when a report times out.
 */
using System;
using System.Collections.Generic;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;
using PlatformCore.Host;
using Core = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.Core;
using ItemInfo = Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model.ItemInfo;
using LayoutType = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.LayoutType;
using SettingMode = Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain.SettingMode;

namespace Example
{
    /// <summary>
    /// The console's part, and no more: loads the plug-in with the stand-ins of stubs/ and opens each Restore item.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The password is required because args[0] becomes the domain model's password, which
            // the plug-in reads back through IPasswordManage.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: Example <password> [mode layout]");
                return 2;
            }

            RestoreDomainExtender plugin = new RestoreDomainExtender();
            // Initialize and InitializeEnd write their log lines through this accessor (see
            // PluginTests), so it is set before they run.
            plugin.SetPlatformAccessor(new PlatformAccessor());
            Console.WriteLine("Plug-in: " + plugin.GetOfficialName() + " by " + plugin.GetAutherName() + " (" + plugin.GetDescription() + "), version " + plugin.GetVersion());

            // The plug-in answers both creator interfaces with itself, so pluginCreator and
            // creator below are the same object.
            IPluginCreator pluginCreator = plugin.QueryInterface<IPluginCreator>();
            pluginCreator.Initialize();
            pluginCreator.InitializeEnd();

            IDomainExtenderCreator creator = plugin.QueryInterface<IDomainExtenderCreator>();
            // Index 0 relies on the plug-in registering exactly one feature, which PluginTests
            // checks.
            Console.WriteLine("Registers with: " + creator.GetDomainExtenderFeatureInfo()[0].DomainExtenderSupportedInfo.DomainName);
            MaintenanceDomainModel domain = new MaintenanceDomainModel(args[0]);
            // The first instance is taken; its ID (0 in PluginTests) is later given to every
            // ItemInfo.
            DomainExtenderInstanceInfo instance = creator.GetDomainExtenderInstanceInfo(domain, new DomainExtenderOption())[0];
            IDomainExtender extender = creator.GetDomainExtender(instance, domain);
            // Attaching gives the extender the domain model it later asks for the password and
            // reports SettingCompleted to.
            extender.AttachDomainModel(domain);
            // The cast works because the provided interface registered for the Maintenance domain
            // is IMaintenanceItem.
            IMaintenanceItem maintenanceItem = (IMaintenanceItem)extender;

            // Parsing ignores case and also accepts a number, so "2" gives an undefined value that
            // lists no items. An unknown name makes Enum.Parse throw.
            SettingMode mode = args.Length > 1 ? (SettingMode)Enum.Parse(typeof(SettingMode), args[1], true) : SettingMode.Function;
            LayoutType layout = args.Length > 2 ? (LayoutType)Enum.Parse(typeof(LayoutType), args[2], true) : LayoutType.Tab;
            List<Core.SettingMode> entries = maintenanceItem.GetItemInfo(mode, layout);
            if (entries.Count == 0)
            {
                Console.WriteLine("No items for " + mode + "/" + layout + ".");
                return 0;
            }

            // WaitSettingCompleted returns every call recorded since the domain model was made, so
            // the n-th item waits for n calls in total. For example, the third item waits until
            // three are recorded and reads calls[2].
            int completed = 0;
            foreach (Core.SettingMode entry in entries)
            {
                foreach (Core.LargeLevel largeLevel in entry.Type.ListLargeLevel)
                {
                    foreach (Core.MidLevel midLevel in largeLevel.MidLevelList)
                    {
                        foreach (Core.SmallLevel smallLevel in midLevel.SmallLevelList)
                        {
                            Console.WriteLine("Item " + largeLevel.LargeLevelID + "/" + midLevel.MiddleLevelID + "/" + smallLevel.SmallLevelID);
                            // This is null unless the entry carries an alternate request;
                            // ItemListTests shows one only on the shipped Function/Tab entry.
                            ISettingRequestData request = smallLevel.AlternateRequestData;
                            Console.WriteLine(request == null ? "  No alternate request" : "  Alternate request: target level " + request.TargetLevel
                                + ", select " + request.SelectLevelID.LargeLevel + "/" + request.SelectLevelID.MiddleLevel + "/" + request.SelectLevelID.SmallLevel);

                            ItemInfo item = new ItemInfo(instance.ID)
                            {
                                LargeLevelID = largeLevel.LargeLevelID,
                                MiddleLevelID = midLevel.MiddleLevelID,
                                SmallLevelID = smallLevel.SmallLevelID,
                                Mode = mode,
                                Type = layout,
                                Parent = maintenanceItem
                            };
                            // This is called before PreparePage, as RestorePageTests does; its
                            // return value (null in those tests) is not used.
                            maintenanceItem.GetItemView(item);
                            // The SettingCompleted report may be recorded after PreparePage
                            // returns, so it is awaited below rather than read at once.
                            item.PreparePage();
                            List<int[]> calls = domain.WaitSettingCompleted(++completed, 30000);
                            // When the 30-second wait times out, the returned copy holds fewer
                            // than completed entries.
                            if (calls.Count < completed)
                            {
                                Console.WriteLine("  No SettingCompleted report");
                                return 1;
                            }
                            // Entry completed - 1 is this item's report; RestorePageTests expects
                            // (0, 0).
                            Console.WriteLine("  SettingCompleted(" + calls[completed - 1][0] + ", " + calls[completed - 1][1] + ")");
                            Console.WriteLine("  ValidatePage: " + item.ValidatePage() + ", ReflectPage: " + item.ReflectPage());
                            // DeletePage itself reports no SettingCompleted, as RestorePageTests
                            // checks, so the count stays in step with the items.
                            item.DeletePage();
                        }
                    }
                }
            }
            return 0;
        }
    }
}
