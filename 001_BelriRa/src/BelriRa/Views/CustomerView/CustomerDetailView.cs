using DevExpress.XtraEditors;
using System;

namespace BelriRa.Views.CustomerView
{
    /// <summary>
    /// Новый покупатель: имя, телефон, дисконтная карта, кредитный лимит; сохраняется через CustomerViewModel
    /// </summary>
    public class CustomerDetailView : XtraForm
    {
        private readonly CustomerViewModel _viewModel;

        public CustomerDetailView()
        {
            Text = "Покупатель";
            _viewModel = new CustomerViewModel(this);
            var name = DialogLayout.Row(this, "Имя", new TextEdit());
            var phone = DialogLayout.Row(this, "Телефон", new TextEdit());
            var card = DialogLayout.Row(this, "Дисконтная карта", new TextEdit());
            var limit = DialogLayout.Row(this, "Кредитный лимит", new SpinEdit());
            DialogLayout.Buttons(this, () =>
            {
                // Only the name is required. A name of spaces only is rejected and the form stays
                // open.
                if (string.IsNullOrWhiteSpace(name.Text))
                    throw new Exception("Введите имя покупателя!");
                _viewModel.Model.Name = name.Text;
                _viewModel.Model.Phone = phone.Text;
                _viewModel.Model.DiscountCard = card.Text;
                _viewModel.Model.CreditLimit = limit.Value;
                // If Save throws, DialogLayout shows the message and the form stays open.
                _viewModel.Save();
            });
        }
    }
}
