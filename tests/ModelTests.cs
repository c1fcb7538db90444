/*
 * Checks two rules. SettingRequestData.TargetIDNum counts the large- or middle-level ID list
 * chosen by TargetLevel, but only for the FLAT layout. RestoreModelBase.OnPropertyChanged raises
 * PropertyChanged only for a name that is a property of the derived type.
 */
using System.Collections.Generic;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.ViewModel;
using Xunit;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Tests
{
    /// <summary>
    /// The rules of the request data and of the view model base.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void TargetIDNumCountsTheListOfTheFlatTargetLevel()
        {
            SettingRequestData data = new SettingRequestData()
            {
                LayoutType = LayoutType.FLAT,
                TargetLevel = 1,
                LargeLevelID = new List<uint>() { 1, 2, 3 },
                MiddleLevelID = new List<IMiddleLevelID>() { null }
            };
            // With FLAT and TargetLevel 1, the three entries of LargeLevelID are counted, giving
            // 3.
            Assert.Equal(3, data.TargetIDNum);

            data.TargetLevel = 2;
            // TargetLevel 2 counts MiddleLevelID instead; its one null entry still counts, giving
            // 1.
            Assert.Equal(1, data.TargetIDNum);

            data.LayoutType = LayoutType.TAB;
            // With TAB the result is 0 even though both lists are filled.
            Assert.Equal(0, data.TargetIDNum);
        }

        [Fact]
        public void OnPropertyChangedRaisesOnlyForAPropertyItHas()
        {
            NamedModel model = new NamedModel();
            List<string> raised = new List<string>();
            model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            model.Raise("Name");
            // "Missing" is not a property of NamedModel, so no event is raised and only "Name" is
            // recorded.
            model.Raise("Missing");

            Assert.Equal(new[] { "Name" }, raised);
        }

        /// <summary>
        /// This minimal subclass gives the test a property and public access to the protected
        /// OnPropertyChanged.
        /// </summary>
        private class NamedModel : RestoreModelBase
        {
            public string Name { get; set; }

            public void Raise(string propertyName)
            {
                OnPropertyChanged(propertyName);
            }
        }
    }
}
