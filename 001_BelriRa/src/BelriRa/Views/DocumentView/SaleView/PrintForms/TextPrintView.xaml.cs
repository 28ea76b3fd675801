/*
 * Displays the text passed to its constructor, unchanged, in the TxtContent element.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BelriRa.Views.DocumentView.SaleView.PrintForms
{
    /// <summary>
    /// Логика взаимодействия для TextPrintView.xaml
    /// </summary>
    public partial class TextPrintView : UserControl
    {
        public TextPrintView(String txt)
        {
            InitializeComponent();
            TxtContent.Text = txt;
        }
    }
}
