// Jobs of the main window (PLManager.cs), run through the form as a user runs them.
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PLManager.Tests
{
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            StandIns.Start();
        }

        [Fact]
        public void Start_ListsTheSellers_AndShowsPendingApprovalToAnApprover()
        {
            using (var ui = new Ui())
            using (var form = new global::PLManager.PLManager())
            {
                form.Show();
                var sellers = Ui.Get<ComboBox>(form, "cboRetailers");
                Assert.True(Ui.Pump(() => sellers.Items.Count > 0));
                Assert.Equal(new[] { "Acme Electronics (101) - Crawler 5", "Bolt Outlet (102) - Crawler 6", "Corner Books (103) - Crawler 5" },
                    sellers.Items.Cast<object>().Select(x => x.ToString()));
                Assert.True(Ui.Get<Button>(form, "btnShowPendingApproval").Visible);
                Assert.Empty(ui.Messages);
            }
        }
    }
}
