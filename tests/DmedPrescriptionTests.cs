using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelriRa.Managers.Settings.Models;
using BelriRa.Views.DMED;
using BelriRa.Views.SaleView;
using LanvoLix;
using LanvoLix.Models.Documents;
using LanvoLix.Models.Documents.DMEDs;
using Xunit;

namespace BelriRa.Tests
{
    /// <summary>
    /// Being in the Database collection means DatabaseFixture has created and seeded the database
    /// before these tests run, and xUnit does not run them in parallel with other tests of that
    /// collection.
    /// </summary>
    [Collection("Database")]
    public class DmedPrescriptionTests
    {
        // F2's search, for the patient the prescription's QR code names, lists the patient's active prescriptions.
        [Fact]
        public void Search_ListsThePatientsActivePrescriptions()
        {
            AppSettingsManager.Manager.Save(SettingsNameEnum.DMED, new DMEDModel { Enable = true, PharmacyId = 7, TOKEN = "token", ApiUrl = StandIns.Address + "v1.1/" });
            DmedApiClient.ResetInstance();
            var search = new BelriRa.FormPrescription.Helpers.DrugViewModel();
            // The second argument is the patient's id, the same one the QR code in the next test
            // carries.
            search.Load("ACTIVE", "30101900000011", false);
            Assert.Contains(search.Items, p => p.Id == 101);
        }

        // F2's list of the patient's prescriptions: the one the cashier ticks (Space on its check box) is the one taken.
        [Fact]
        public void PrescriptionList_TheTickedOneIsTaken()
        {
            AppSettingsManager.Manager.Save(SettingsNameEnum.DMED, new DMEDModel { Enable = true, PharmacyId = 7, TOKEN = "token", ApiUrl = StandIns.Address + "v1.1/" });
            DmedApiClient.ResetInstance();
            using (var view = new DMEDPrescriptionGetFromAPIDetailView())
            {
                // the patient's prescription QR code scanned into the search's first dialog
                SellingTests.Answer(() => view.Search(), f =>
                {
                    // The dialog's code box and its key handler are private, so they are reached
                    // by reflection; the Enter key press submits the scanned code as a scanner's
                    // Enter would.
                    var code = (Control)f.GetType().GetField("txtQRCodeInput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    code.Text = "RX-30101900000011-4821";
                    f.GetType().GetMethod("txtQRCodeInput_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { code, new KeyPressEventArgs('\r') });
                    return DialogResult.OK;
                });
                view.Show();
                var grid = view.Controls.OfType<DataGridView>().Single();
                // Putting the current cell in the first column of prescription 101's row lets the
                // Space sent below, through the grid's protected key handlers, tick that row.
                grid.CurrentCell = grid[0, grid.Rows.Cast<DataGridViewRow>().Single(r => ((DrugFlatDto)r.DataBoundItem).Id == 101).Index];
                foreach (var key in new[] { "OnKeyDown", "OnKeyUp" })
                    typeof(DataGridView).GetMethod(key, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
                // Ending the edit commits the ticked value to the bound item, so Prescriptions
                // reflects it.
                grid.EndEdit(); // as OK does
                Assert.Equal(new int?[] { 101 }, view.Prescriptions.Select(p => p.Id));
            }
        }

        // A prescription line is checked before the sale and issued with the sale; issuing it again
        // brings back the service's refusal as the manager's error.
        [Fact]
        public void CheckAndIssue_IssuesThePrescriptionOnce()
        {
            AppSettingsManager.Manager.Save(SettingsNameEnum.DMED, new DMEDModel { Enable = true, PharmacyId = 7, TOKEN = "token", ApiUrl = StandIns.Address + "v1.1/" });
            DmedApiClient.ResetInstance();
            var saleId = Guid.NewGuid();
            using (var db = new QuameniaKassaContext())
            {
                // The sale takes the next free number after the largest stored so far (1 when
                // there are no sales), since all tests share one database.
                db.Sales.Add(new Sale { Id = saleId, ShiftId = Guid.NewGuid(), Number = (db.Sales.Max(s => (int?)s.Number) ?? 0) + 1, Date = DateTime.Now, CreatedBy = "test", UpdatedBy = "test" });
                db.DmedPrescriptions.Add(new DmedPrescription { LocalId = Guid.NewGuid(), SaleId = saleId, PrescriptionId = "103", drug_amount = 60, price = 90000m, marking_code = "0104780000000017215XqK9aB2c" });
                db.SaveChanges();
            }
            // The working folder is switched to a fresh temporary folder, so the request log the
            // client writes lands there.
            var cwd = Environment.CurrentDirectory; // the client writes its request log under the working folder
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belrira-dmed-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var manager = new DMEDManager();
                Assert.Empty(manager.CheckIssue(new PrescriptionInfoModel { PrescriptionId = 103, drug_amount = 60, price = 90000m, marking_code = "0104780000000017215XqK9aB2c" }).ErrorMessages);
                Assert.Empty(manager.IssuePrescription(saleId).ErrorMessages);
                // The second issue of the same sale must return exactly one error, and it must
                // carry the service's refusal.
                Assert.Contains("Рецепт уже выдан", Assert.Single(manager.IssuePrescription(saleId).ErrorMessages));
            }
            finally
            {
                // The folder is deleted while it is still the current directory, so this must run
                // before the old directory is restored.
                Directory.Delete(Environment.CurrentDirectory, true);
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
