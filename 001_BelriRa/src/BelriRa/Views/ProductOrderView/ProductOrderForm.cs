using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelriRa.Views.ProductOrderView
{
    /// <summary>
    /// Records a customer's order (by phone) of a product: name, quantity and a note.
    /// </summary>
    public class ProductOrderForm : XtraForm
    {
        private readonly ProductOrderViewModel _viewModel;
        private BindingSource modelBindingSource;
        private TextEdit productNameTextEdit;
        private CalcEdit quantityCalcEdit;
        private MemoEdit notesMemoEdit;
        private SimpleButton saveButton;
        private SimpleButton cancelButton;

        /// <summary>
        /// No product link; the name must be typed before saving.
        /// </summary>
        public ProductOrderForm() : this("", null) { }

        public ProductOrderForm(string productName, Guid? productId)
        {
            InitializeComponent();
            _viewModel = new ProductOrderViewModel(this);
            _viewModel.Model.ProductName = productName;
            // A null ProductId leaves the order unlinked to any catalogue product.
            _viewModel.Model.ProductId = productId;
            // Replaces the design-time type so the editors show the values just set.
            modelBindingSource.DataSource = _viewModel.Model;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Pushes the value still being edited into the model; without it the last typed
                // change could be missed by the check and the save.
                modelBindingSource.EndEdit();
                if (string.IsNullOrWhiteSpace(_viewModel.Model.ProductName))
                    throw new Exception("Введите наименование товара!");
                _viewModel.Save();
                // Closes with OK only after a successful save.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private static Control Caption(string text, int top) => new LabelControl { Text = text, Location = new System.Drawing.Point(12, top + 3) };

        private void InitializeComponent()
        {
            modelBindingSource = new BindingSource();
            productNameTextEdit = new TextEdit();
            quantityCalcEdit = new CalcEdit();
            notesMemoEdit = new MemoEdit();
            saveButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            modelBindingSource.DataSource = typeof(LanvoLix.Models.Order.ProductOrder);
            productNameTextEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "ProductName", true));
            productNameTextEdit.Location = new System.Drawing.Point(130, 12);
            productNameTextEdit.Size = new System.Drawing.Size(330, 26);
            quantityCalcEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "Quantity", true));
            quantityCalcEdit.Location = new System.Drawing.Point(130, 44);
            quantityCalcEdit.Size = new System.Drawing.Size(150, 26);
            notesMemoEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "Notes", true));
            notesMemoEdit.Location = new System.Drawing.Point(130, 76);
            notesMemoEdit.Size = new System.Drawing.Size(330, 80);
            saveButton.Location = new System.Drawing.Point(216, 166);
            saveButton.Size = new System.Drawing.Size(120, 26);
            saveButton.Text = "Сохранить";
            saveButton.Click += saveButton_Click;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(340, 166);
            cancelButton.Size = new System.Drawing.Size(120, 26);
            cancelButton.Text = "Отмена";
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(472, 204);
            Controls.AddRange(new[] { Caption("Наименование", 12), productNameTextEdit, Caption("Количество", 44), quantityCalcEdit,
                Caption("Примечание", 76), notesMemoEdit, saveButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Заявка на товар";
            ResumeLayout(false);
        }
    }
}
