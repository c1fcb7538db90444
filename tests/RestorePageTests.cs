/*
 * Opens the Restore page the way the console does, through an ItemInfo for 0x1A/0x02/0x0C under
 * Function/Tab whose Parent is the model. The results are read from the SettingCompleted calls
 * that MaintenanceDomainModel records. Each PreparePage reports (0, 0), while ValidatePage,
 * ReflectPage and DeletePage report nothing. RestoreItemModel reads the domain's password and
 * reports on CloseDomainExtender. xUnit makes a new instance for each test, so each test starts
 * with its own domain model and no recorded calls.
 */
using Dradevio.Consoles.DomainExtenders.Interfaces.MaintenanceDomain;
using Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model;
using PlatformCore.Host;
using Xunit;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Tests
{
    /// <summary>
    /// The Restore page as the console opens it through the item.
    /// </summary>
    public class RestorePageTests
    {
        private readonly MaintenanceDomainModel _domain = new MaintenanceDomainModel("secret");
        private readonly RestoreDomainExtenderModel _model;
        private readonly ItemInfo _item;

        public RestorePageTests()
        {
            _model = ItemListTests.CreateModel(new RestoreDomainExtender(), _domain);
            // These IDs are those of the shipped Function/Tab entry, matching its SelectLevelID in
            // ItemListTests.
            _item = new ItemInfo(0)
            {
                LargeLevelID = "0x1A",
                MiddleLevelID = "0x02",
                SmallLevelID = "0x0C",
                Mode = SettingMode.Function,
                Type = LayoutType.Tab,
                Parent = _model
            };
        }

        [Fact]
        public void EachOpeningRunsRestoreAndReportsOneSettingCompleted()
        {
            Assert.Null(_model.GetItemView(_item));

            _item.PreparePage();
            // The wait ends when the first call is recorded and returns a copy of all calls so
            // far.
            Assert.Equal(new[] { new[] { 0, 0 } }, _domain.WaitSettingCompleted(1, 30000));

            _item.PreparePage();
            _domain.WaitSettingCompleted(2, 30000);
            // After waiting for the second call, a 1-second wait for a third times out and returns
            // just the two, which shows each opening reports exactly once.
            Assert.Equal(new[] { new[] { 0, 0 }, new[] { 0, 0 } }, _domain.WaitSettingCompleted(3, 1000));
        }

        [Fact]
        public void TheItemModelHoldsTheSystemPassword()
        {
            Assert.Equal("secret", new RestoreItemModel(_item, _model).Password);
        }

        [Fact]
        public void PageCallsAcceptAndCloseReportsSettingCompleted()
        {
            RestoreItemModel itemModel = new RestoreItemModel(_item, _model);

            Assert.True(_item.ValidatePage());
            Assert.True(_item.ReflectPage());
            _item.DeletePage();
            // A timeout of 0 returns at once with what is already recorded, here nothing.
            Assert.Empty(_domain.WaitSettingCompleted(1, 0));

            itemModel.CloseDomainExtender();
            // Closing the item model records one (0, 0) call.
            Assert.Equal(new[] { new[] { 0, 0 } }, _domain.WaitSettingCompleted(1, 5000));
        }
    }
}
