/*
 * Tests the plug-in as the console loads it. The checks cover its name, author, description and
 * version, and that QueryInterface returns the plug-in for both creator interfaces and null for
 * IDomainExtender. They also cover the Start and End log lines of Initialize, InitializeEnd and
 * OnEditMessageRcvd, and the single instance and feature it registers with the Maintenance domain.
 */
using System.Reflection;
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Interfaces.MaintenanceDomain;
using Dradevio.Platform.Frameworks.Creators;
using Dradevio.Platform.Frameworks.Infos;
using Dradevio.Platform.Frameworks.Interfaces;
using PlatformCore.Host;
using Xunit;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Tests
{
    /// <summary>
    /// The plug-in as the console loads it: identity, start-up and registration.
    /// </summary>
    public class PluginTests
    {
        [Fact]
        public void DescribesItselfAndAnswersOnlyTheCreatorInterfaces()
        {
            RestoreDomainExtender plugin = new RestoreDomainExtender();

            Assert.Equal("RestoreDomainExtender", plugin.GetOfficialName());
            Assert.Equal("RestoreDomainExtender", plugin.GetDescription());
            Assert.Equal("DRADEVIO", plugin.GetAutherName());
            // The expected version is read from the assembly's file version attribute, so changing
            // that attribute changes both sides together.
            Assert.Equal(typeof(RestoreDomainExtender).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, plugin.GetVersion());
            Assert.Same(plugin, plugin.QueryInterface<IPluginCreator>());
            Assert.Same(plugin, plugin.QueryInterface<IDomainExtenderCreator>());
            // An IDomainExtender comes only from GetDomainExtender, not from QueryInterface.
            Assert.Null(plugin.QueryInterface<IDomainExtender>());
        }

        [Fact]
        public void InitializeAndEditMessagesWriteTheirLogLines()
        {
            PlatformAccessor platform = new PlatformAccessor();
            RestoreDomainExtender plugin = new RestoreDomainExtender();
            plugin.SetPlatformAccessor(platform);

            IPluginCreator creator = plugin.QueryInterface<IPluginCreator>();
            Assert.NotNull(creator.Initialize());
            Assert.NotNull(creator.InitializeEnd());
            // PlatformAccessor keeps every Debug line in Lines, in call order, so this checks both
            // content and order.
            Assert.Equal(new[] { "Restore:Initialize:Start", "Restore:Initialize:End" }, platform.Lines);

            // OnEditMessageRcvd returns PLUGIN_RETURN_FALSE even with a null message, a null
            // result info and default enum values.
            Assert.Equal(ReceiveMessageResult.PLUGIN_RETURN_FALSE, plugin.OnEditMessageRcvd(plugin, null, default(MessageKind), null, default(ReceiveMethod)));
            // GetRange(2, 2) skips the two lines already written by Initialize and InitializeEnd.
            Assert.Equal(new[] { "Restore:OnEditMessageRcvd:Start", "Restore:OnEditMessageRcvd:End" }, platform.Lines.GetRange(2, 2));
        }

        [Fact]
        public void RegistersOneInstanceWithTheMaintenanceDomain()
        {
            IDomainExtenderCreator creator = new RestoreDomainExtender().QueryInterface<IDomainExtenderCreator>();

            // A null domain model and a null option are accepted, and exactly one instance comes
            // back.
            DomainExtenderInstanceInfo instance = Assert.Single(creator.GetDomainExtenderInstanceInfo(null, null));
            DomainExtenderFeatureInfo feature = Assert.Single(creator.GetDomainExtenderFeatureInfo());
            // The listed instance and the one inside the feature info must agree: name, ID 0 and
            // Create set.
            foreach (DomainExtenderInstanceInfo info in new[] { instance, feature.DomainExtenderInstanceInfo })
            {
                Assert.Equal("RestoreDomainExtender", info.Name);
                Assert.Equal(0u, info.ID);
                Assert.True(info.Create);
            }
            Assert.Equal("MaintenanceDomain", feature.DomainExtenderSupportedInfo.DomainName);
            Assert.Equal(new[] { typeof(IMaintenanceDomainMessageManageInterface) }, feature.DomainExtenderSupportedInfo.RequiredInterfaces);
            // Registering IMaintenanceItem as the provided interface is what lets the example host
            // cast the extender to it.
            Assert.Equal(typeof(IMaintenanceItem), feature.DomainExtenderSupportedInfo.ProvidedInterface);
        }
    }
}
