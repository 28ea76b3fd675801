/*
 * Shows the record that the view model loads for a batch id. The constructor builds the designer
 * controls, points the root binding source at a new view model and then calls Load. The bound
 * editors read the view model's Model and Batch members. The OK button commits the editors and
 * saves; Cancel and Escape close the form without saving.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using BelriRa.Common;
using NordaRo.Helpers;

namespace BelriRa.Views.RestView
{
    public partial class RestItemDetailView : BaseForm
    {
        #region Private

        readonly RestItemDetailViewModel _viewModel;

        #endregion

        #region Constuctors

        public RestItemDetailView(Guid batchId) {
            InitializeComponent();
            _viewModel = new RestItemDetailViewModel(this);
            // The view model has to be the data source before Load runs, because every binding
            // source chains from this one.
            itemModelBindingSource.DataSource = _viewModel;
            _viewModel.Load(batchId);
        }

        #endregion

        #region EventHandlers

        void ButtonOkClick(object sender, EventArgs e) {
            try {
                // EndEdit pushes values still pending in the editors into the view model, so Save
                // sees them.
                itemModelBindingSource.EndEdit();
                _viewModel.Save();
                // This runs only if Save did not throw. On an error the form stays open and shows
                // the exception.
                DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                ex.ShowError();
            }

        }

        void ButtonCancelClick(object sender, EventArgs e) {
            try {
                DialogResult = DialogResult.Cancel;
            } catch (Exception ex) {
                ex.ShowError();
            }
        }

        void RestItemDetailView_Shown(object sender, EventArgs e) {
            VxTextEdit.Focus();
        }

        void RestItemDetailView_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }

            // KeyPreview is set in the designer, so the form gets this key first. Enter in any
            // editor then goes through the OK handler.
            if (e.KeyCode == Keys.Return) {
                buttonOk.PerformClick();
            }

        }

        void HyperlinkLabelControl1_Click(object sender, EventArgs e) {
            try {
                Process.Start($"https://shop.example/goods/{_viewModel.Model.ProductId}");
            } catch (Exception ex) {
                ex.ShowError();
            }

        }

        #endregion

    }
}
