/*
 * A printable control for a delayed receipt that shows the author, the firm name from the saved
 * sale print settings, the current time, the total and any notes. It also renders barcodeText as a
 * QR code image.
 */
using BelriRa.Views.DocumentView;
using BelriRa.Views.SaleView.SalePrint;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BelriRa.Views.DocumentView.SaleView.PrintForms
{
    /// <summary>
    /// Логика взаимодействия для DelayedReceipBarcodePrint.xaml
    /// </summary>
    public partial class DelayedReceipBarcodePrint : UserControl
    {
        public DelayedReceipBarcodePrint(String barcodeText, string notes, string total)
        {
            InitializeComponent();

            SalePrintSetting s = SalePrintSetting.LoadSettings();
            TxtUserName.Text = "Автор: " + AppStateManager.User.Name;
            FirmNameTextBlock.Text = s.OficcialName;
            // The timestamp is taken when the control is built and formatted with the current
            // culture.
            dateTimeTextBlock.Text = DateTime.Now.ToString();
            TotalTextBlock.Text = total;

            // When notes are null or empty, the note block is collapsed so that it takes no space
            // on the printout.
            if (!String.IsNullOrEmpty(notes))
                noteTextBlock.Text = notes;
            else
                noteTextBlock.Visibility = Visibility.Collapsed;

            QRCode.Source = Barcodes.BarcodeImageFactory.CreateQrCodeImage(barcodeText);
        }
    }
}
