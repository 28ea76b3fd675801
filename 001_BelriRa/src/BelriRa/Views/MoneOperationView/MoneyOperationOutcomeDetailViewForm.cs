/*
 * Edits one outcome money operation: the constructor binds a MoneyOperationDetailViewModel to
 * bs_Main, whose child binding sources feed the date, operation type, payment type, sum and notes
 * editors and both lookup lists. Saving commits the editors' changes, has the model refresh its
 * date and save, then closes the form with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using BelriRa;
using NordaRo.Helpers;

namespace BelriRa.Views.MoneOperationView
{
    /// <summary>
    /// Форма детальной информации операции 
    /// типа Расход
    /// </summary>
    public partial class MoneyOperationOutcomeDetailViewForm : BaseForm
    {
        MoneyOperationDetailViewModel _Model;


        public MoneyOperationOutcomeDetailViewForm()
        {
            InitializeComponent();
            _Model = new MoneyOperationDetailViewModel(this);
            bs_Main.DataSource = _Model;
            // Fills the lists behind the operation type and payment type lookups.
            _Model.LoadOperationTypes();
            _Model.LoadPaymentType();
        }

        /// <summary>
        /// Записать операцию в базу
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                bs_Main.EndEdit();
                _Model.RefreshDate();
                _Model.Save();
                // Reached only if Save succeeds; on any exception the error is shown and the form
                // stays open.
                DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                ex.ShowError();
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
