using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelriRa.Views.SaleView;
using BelriRa.Managers;
using BelriRa.Views.Settings;
using System.Drawing;

namespace BelriRa.Views.ClientWindow
{
    public partial class ClientWindowForm : BaseForm
    {
        #region Константы
        /// <summary>
        /// Имя файла
        /// </summary>
        private readonly string settingsFileName = "client_window.cfg";

        #endregion

        #region Конструкторы и деструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClientWindowForm()
        {
            InitializeComponent();

            new Helpers.GridControlLayoutSaver(gridView1, nameof(ClientWindowForm));
            // Runs after InitializeComponent so saved values override the designer defaults; the
            // designer's Manual StartPosition lets a restored Location take effect.
            RestoreSettings();

            // Подписаться
            PubSub.Sub(new PubSub.SaleBagsHandler(OnShowSaleBags));
            // Пустая корзина, пока продажа не открыта: итог 0, а не образец дизайнера
            OnShowSaleBags(new List<SaleItemModel>());
            
            // Запустить таймер
            clockTimer.Interval = 1000;
            // The label keeps its designer placeholder until the first tick, about one second
            // after start.
            clockTimer.Start();
            
            // Запретить закрывать форму
            CloseBox = false;
        }

        #endregion

        #region Методы
        /// <summary>
        /// Показать корзину
        /// </summary>
        /// <param name="list"></param>
        private void OnShowSaleBags(List<SaleItemModel> list)
        {
            // Чтобы показать результаты
            saleItemBindingSource.DataSource = list;

            // Обновить таблицу продаж
            gridView1.RefreshData();
            // Focuses the last row; an empty list gives -1.
            int selection = list.Count - 1;
            gridView1.FocusedRowHandle = selection;

            // Обновить итоговую сумму
            lblTotalAmount.Text = string.Format("{0:N}", list?.Sum(i => i.TotalSoldPrice));
        }

        /// <summary>
        /// Когда форма закрывается
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClientWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Сохранить настройки
            SaveSettings();

            // Уничтожить таймер
            clockTimer.Stop();
            clockTimer.Dispose();

            // Отменять подписку
            PubSub.Unsub(new PubSub.SaleBagsHandler(OnShowSaleBags));
        }

        /// <summary>
        /// Нажатие на кнопку "Изменить размер шрифта"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontSize_Click(object sender, EventArgs e)
        {
            // The dialog gets the grid view and the label themselves, so its font changes apply
            // straight to this form and are saved from them on closing.
            ClientWindowFontSizeForm fontSizeForm = new ClientWindowFontSizeForm(gridView1, lblTotalAmount);
            fontSizeForm.ShowDialog();
        }

        /// <summary>
        /// Тикает каждую секунду
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clockTimer_Tick(object sender, EventArgs e)
        {
            // 24-hour clock, e.g. 14:05:09.
            lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Когда форма открывается
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClientWindowForm_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Настройки
        
        /// <summary>
        /// Восстановить настройки
        /// </summary>
        public void RestoreSettings()
        {
            // Не найден
            if (!File.Exists(settingsFileName))
                return;

            // Загрузить настройки
            ClientWindowSettings s = FileManager.Load<ClientWindowSettings>(settingsFileName, false);

            // ClientWindowForm
            var size = s.WindowSize;
            var loc = s.WindowLocation;
            {
                // A zero or negative width or height falls back to 800x600.
                if (size.Width > 0 && size.Height > 0)
                    Size = size;
                else
                    Size = new Size(800, 600);
                
                // A negative X or Y counts as unset, and the window is centred instead.
                if (loc.X >= 0 && loc.Y >= 0)
                    Location = loc;
                else
                    StartPosition = FormStartPosition.CenterScreen;
            }

            lblTotalAmount.Appearance.Font = s.TotalAmountFont;

            // gridView1
            {
                // The header and rows always share the saved font.
                gridView1.Appearance.HeaderPanel.Font = s.GridViewFont;
                gridView1.Appearance.Row.Font = s.GridViewFont;
            }
        }

        /// <summary>
        /// Сохранить настройки
        /// </summary>
        public void SaveSettings()
        {
            // Создать настройки
            ClientWindowSettings s = new ClientWindowSettings();

            // ClientWindowForm
            {
                // Read when the form closes, so this is the size the cashier left it at.
                s.WindowSize = Size;
                s.WindowLocation = Location;
            };

            // gridView1
            {
                // Only the header font is saved; RestoreSettings applies this one font to both the
                // header panel and the rows.
                s.GridViewFont = gridView1.Appearance.HeaderPanel.Font;
            }

            // Шрифт итоговой суммы
            s.TotalAmountFont = lblTotalAmount.Font;

            // Сохранить настройки в файл
            FileManager.SaveToFile(settingsFileName, s, false);
        }
        #endregion
    }
}
