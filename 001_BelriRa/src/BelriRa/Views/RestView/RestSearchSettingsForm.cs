using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelriRa.Views.RestView
{
    /// <summary>
    /// Settings of the stock search: search mode, result count, delay, and the fields searched.
    /// </summary>
    public class RestSearchSettingsForm : XtraForm
    {
        private readonly RestSearchSettingsViewModel _viewModel;
        private BindingSource modelBindingSource;
        private CheckEdit classicSearchCheckEdit;
        private LookUpEdit searchModeLookUpEdit;
        private SpinEdit showTopCountSpinEdit;
        private SpinEdit responseTimeSpinEdit;
        private GridControl fieldsGridControl;
        private GridView fieldsGridView;
        private SimpleButton saveButton;
        private SimpleButton resetButton;
        private SimpleButton cancelButton;

        public RestSearchSettingsForm()
        {
            InitializeComponent();
            _viewModel = new RestSearchSettingsViewModel(this);
            // Set before Load so the bound SearchMode, a Type value, can show its Name.
            searchModeLookUpEdit.Properties.DataSource = _viewModel.SearchMods;
            _viewModel.PropertyChanged += (s, e) =>
            {
                // Rebinds on every change, including the reload after a reset.
                modelBindingSource.DataSource = _viewModel.Model;
                fieldsGridControl.DataSource = _viewModel.Model.Fields;
            };
            _viewModel.Load();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Pushes the value still being edited into the model before saving.
            modelBindingSource.EndEdit();
            _viewModel.Save();
            DialogResult = DialogResult.OK;
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            // The stored settings are deleted at once; Cancel afterwards does not restore them.
            _viewModel.DeleteConfig();
            _viewModel.Load();
        }

        private static Control Caption(string text, int top) => new LabelControl { Text = text, Location = new System.Drawing.Point(12, top + 3) };

        /// <summary>
        /// In the fields grid only IsSelected can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            modelBindingSource = new BindingSource();
            classicSearchCheckEdit = new CheckEdit();
            searchModeLookUpEdit = new LookUpEdit();
            showTopCountSpinEdit = new SpinEdit();
            responseTimeSpinEdit = new SpinEdit();
            fieldsGridControl = new GridControl();
            fieldsGridView = new GridView();
            saveButton = new SimpleButton();
            resetButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            modelBindingSource.DataSource = typeof(RestSearchSettingModel);
            classicSearchCheckEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "IsClassicSearch", true));
            classicSearchCheckEdit.Location = new System.Drawing.Point(12, 12);
            classicSearchCheckEdit.Size = new System.Drawing.Size(300, 24);
            classicSearchCheckEdit.Text = "Классический поиск";
            searchModeLookUpEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "SearchMode", true));
            searchModeLookUpEdit.Location = new System.Drawing.Point(200, 44);
            searchModeLookUpEdit.Properties.DisplayMember = "Name";
            searchModeLookUpEdit.Properties.ValueMember = "Type";
            searchModeLookUpEdit.Size = new System.Drawing.Size(260, 26);
            showTopCountSpinEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "ShowTopCount", true));
            showTopCountSpinEdit.Location = new System.Drawing.Point(200, 76);
            showTopCountSpinEdit.Size = new System.Drawing.Size(120, 26);
            responseTimeSpinEdit.DataBindings.Add(new Binding("EditValue", modelBindingSource, "ResponseTime", true));
            responseTimeSpinEdit.Location = new System.Drawing.Point(200, 108);
            responseTimeSpinEdit.Size = new System.Drawing.Size(120, 26);
            fieldsGridControl.Location = new System.Drawing.Point(12, 142);
            fieldsGridControl.MainView = fieldsGridView;
            fieldsGridControl.Size = new System.Drawing.Size(448, 240);
            fieldsGridControl.ViewCollection.Add(fieldsGridView);
            fieldsGridView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "DisplayName", Caption = "Наименование", Visible = true, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = "IsSelected", Caption = "Поиск", Visible = true },
            });
            fieldsGridView.GridControl = fieldsGridControl;
            saveButton.Location = new System.Drawing.Point(92, 392);
            saveButton.Size = new System.Drawing.Size(120, 26);
            saveButton.Text = "Сохранить";
            saveButton.Click += saveButton_Click;
            resetButton.Location = new System.Drawing.Point(216, 392);
            resetButton.Size = new System.Drawing.Size(120, 26);
            resetButton.Text = "По умолчанию";
            resetButton.Click += resetButton_Click;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(340, 392);
            cancelButton.Size = new System.Drawing.Size(120, 26);
            cancelButton.Text = "Отмена";
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(472, 430);
            Controls.AddRange(new[] { classicSearchCheckEdit, Caption("Режим поиска", 44), searchModeLookUpEdit, Caption("Количество результатов", 76),
                showTopCountSpinEdit, Caption("Задержка поиска (мс)", 108), responseTimeSpinEdit, fieldsGridControl, saveButton, resetButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Настройки поиска";
            ResumeLayout(false);
        }
    }
}
