using DevExpress.XtraEditors;
using System;

namespace BelriRa.Views.CustomerView
{
    /// <summary>
    /// Применение карты лояльности к продаже: поиск по имени, карте или телефону, баланс, скидка по OK
    /// </summary>
    public class ApplyLoyaltyCard : XtraForm
    {
        private readonly ApplyLoyaltyCardViewModel _viewModel;

        public ApplyLoyaltyCard(Guid saleId)
        {
            Text = "Карта лояльности";
            _viewModel = new ApplyLoyaltyCardViewModel(saleId, this);
            var find = DialogLayout.Row(this, "Имя, карта или телефон", new ButtonEdit());
            var customer = DialogLayout.Row(this, "Покупатель", new LabelControl());
            var balance = DialogLayout.Row(this, "Баланс", new LabelControl());
            // A failed search shows a message and leaves the earlier customer and balance text
            // unchanged.
            find.ButtonClick += (s, e) =>
            {
                try
                {
                    _viewModel.FindCardLoyalty(find.Text);
                    customer.Text = _viewModel.Model.DisplayName;
                    // Reached only after the search succeeded. An exception from the search skips
                    // the balance request.
                    _viewModel.CheckBalance();
                    balance.Text = _viewModel.Balance;
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, Text);
                }
            };
            DialogLayout.Buttons(this, () =>
            {
                // OK without a found card keeps the form open with this message.
                if (_viewModel.Model == null)
                    throw new Exception("Карта не найдена");
                _viewModel.ApplayDiscountCard();
            });
        }
    }
}
