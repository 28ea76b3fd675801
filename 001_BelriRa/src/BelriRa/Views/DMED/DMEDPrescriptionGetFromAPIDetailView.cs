using BelriRa.FormPrescription.Helpers;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelriRa.Views.DMED
{
    /// <summary>
    /// Рецепты пациента из ДМЕД: Search спрашивает QR-код рецепта или ПИНФЛ и загружает
    /// активные рецепты, окно отмечает нужные; отмеченные в Prescriptions
    /// </summary>
    public class DMEDPrescriptionGetFromAPIDetailView : XtraForm
    {
        private readonly DrugViewModel _viewModel = new DrugViewModel();
        private readonly DataGridView grid;

        public List<DrugFlatDto> Prescriptions => _viewModel.Items.Where(x => x.Selected).ToList();

        public DMEDPrescriptionGetFromAPIDetailView()
        {
            Text = "Рецепты ДМЕД";
            grid = DialogLayout.Row(this, "Отметьте рецепты", new DataGridView { Height = 240 });
            grid.Width = 640;
            DialogLayout.Buttons(this, () => grid.EndEdit());
            Width = 680;
        }

        public bool Search()
        {
            string number = null;
            var scan = new PrescriptionQrCodeScanForm();
            scan.Find = (patientId, safeCode, isConfidant) => number = patientId;
            scan.FindByPinfl = (pinfl, safeCode, isConfidant) => number = pinfl;
            if (scan.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(number))
                return false;
            _viewModel.Load("ACTIVE", number, false);
            if (_viewModel.Items.Count == 0)
            {
                XtraMessageBox.Show("Рецепты не найдены", Text);
                return false;
            }
            // Mono's DataGridView makes the columns of a plain List<T> read-only, so the tick
            // would not toggle; a BindingList over the same rows keeps them editable.
            grid.DataSource = new BindingList<DrugFlatDto>(_viewModel.Items) { AllowNew = false };
            return true;
        }
    }
}
