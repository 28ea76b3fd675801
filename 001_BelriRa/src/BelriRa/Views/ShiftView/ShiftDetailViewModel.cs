using LanvoLix.Models;
using LanvoLix.Models.Documents;
using System;
using System.ComponentModel;
using System.Linq;

namespace BelriRa.Views.ShiftView
{
    public class ShiftDetailViewModel : BaseViewModel
    {
        private ShiftModel model;
        private ShiftModel modelByUser;
        public ShiftDetailViewModel(ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            // Starting with CloseDateTime set makes IsShiftOpened false until a shift is loaded.
            model = new ShiftModel
            {
                CloseDateTime = DateTime.Now
            };

            modelByUser = new ShiftModel
            {
                CloseDateTime = DateTime.Now
            };
        }

        public bool IsShiftOpened => !Model.CloseDateTime.HasValue;

        public ShiftModel Model { get => model; set => model = value; }

        public ShiftModel ModelByUser { get => modelByUser; set => modelByUser = value; }

        public string DisplayText { get => $"Информация о смене: Смена #{Model.ShiftNumber} {(Model.IsOpen ? "[Открыт]" : "[Закрыт]")}"; }

        public void OpenShift()
        {
            var previousShift = AppStateManager.CurrentShift(false);
            using (var context = DbContext())
            {
                // Only one shift may be open at a time; a previous shift without ClosedAt blocks
                // opening.
                if (previousShift != null && previousShift.ClosedAt == null)
                {
                    throw new Exception($"Вы не можете открыть новую смену, перед этим закройте предыдущую открытую смену #{previousShift.Number}\r\nПосле закрывайте свою новую смену #{previousShift.Number}");
                }

                // A previous opening time later than now means the local clock runs behind, which
                // would make new times earlier than stored ones.
                if (previousShift?.OpenedAt > DateTime.Now)
                {
                    throw new Exception("Ваше системное время устройства установлено неверно!" + Environment.NewLine + "Пожалуйста выставите правильную дату на ваше утсройство.");
                }

                var lastShift = context.Shifts.OrderByDescending(p => p.Number).FirstOrDefault();
                // Null when no shift exists yet, so the first shift gets number 1 below; otherwise
                // highest number plus one, e.g. 41 becomes 42.
                var shiftNumber = lastShift?.Number + 1;
                // The new Id is kept on Model so later close, incashment and sale checks find this
                // shift.
                Model.Id = Guid.NewGuid();
                var entity = new Shift
                {
                    CashAtOpening = Model.BeginAmountInCash,
                    Id = Model.Id,
                    OpenedAt = DateTime.Now,
                    Number = shiftNumber ?? 1,
                    OpenedBy = AppStateManager.User.Name,
                    Notes = Model.Note,
                };
                context.Shifts.Add(entity);
                context.SaveChanges();
            }
        }

        public void CheckForClose()
        {
            using (var context = DbContext())
            {
                // Any sale still in the New state on this shift blocks closing.
                if (context.Sales.Any(p => p.ShiftId == Model.Id && (int)p.SaleState == (int)SaleState.Open))
                {
                    throw new Exception("Закрыть смену не возможно, на этой смене есть не закрытые документы!");
                }

                var shift = context.Shifts.FirstOrDefault(p => p.Id == Model.Id);
                // Same clock check as opening: closing before the recorded opening time is
                // refused.
                if (shift != null && shift.OpenedAt > DateTime.Now)
                {
                    throw new Exception("Ваше системное время устройства установлено неверно!" + Environment.NewLine + "Пожалуйста выставите правильную дату на ваше утсройство.");
                }
            }
        }

        internal void SaveIncashment(decimal amount)
        {
            using (var context = DbContext())
            {
                // Throws if no shift with Model.Id exists.
                context.Shifts.FirstOrDefault(p => p.Id == Model.Id).Incashment = amount;
                context.SaveChanges();
            }
        }

        public void LoadModelById(Guid shiftGuid)
        {
            // Stays null when no shift matches, and is passed to LoadModel as null.
            Shift shift = null;
            using (var context = DbContext())
                shift = context.Shifts.FirstOrDefault(p => p.Id == shiftGuid);

            LoadModel(shift);
        }
    }
}
