/*
 * Prints sale receipts, preliminary sales, returns, shift reports, batch labels, plain text and
 * PDFs. Each non-PDF path loads its data, builds a WPF print view and passes that view's MainPanel
 * to PrintPanel. PrintPanel fits the panel to the default queue's imageable area and prints it as
 * a visual. PDFs go instead through the nested PdfPrinter, which uses a DevExpress viewer.
 * CheckPrinterStatus queries WMI for the default printer, stores its port name and throws unless
 * that printer is on a USB port and online.
 */
using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using LanvoLix.Models.Documents.Sales;
using NordaRo.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelriRa.Printing {
    internal static class ReceiptPrinter {

        /// <summary>
        /// Written only by CheckPrinterStatus, for each installed printer whose name matches the
        /// default printer; it stays null when the matched printer reports no port.
        /// </summary>
        private static string PrinterPortName { get; set; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PrintSale(Guid saleId) {
            // Attach and then Load must run before Model, Items and Payments are read by the print
            // forms below.
            var viewModel = new BelriRa.Views.SaleView.SaleDetailViewModel(null);

            viewModel.Attach(saleId);
            viewModel.Load();

            using (var context = viewModel.DbContext()) {
                // A fiscal record for the sale selects the fiscal receipt form, which also prints
                // product labels; without one, a plain sale form is used.
                FiscalReceipInfo fiscalInfo = context.FiscalReceipInfos.FirstOrDefault(r => r.SaleId == saleId);

                if (fiscalInfo != null) {

                    // Kept as an unexecuted query, so the Contains filter below is composed into
                    // the label query instead of loading the item ids first.
                    IQueryable<Guid> saleItemIds = context.SaleItems.Where((i) => i.SaleId == viewModel.Model.Id).Select((i) => i.Id);

                    List<SaleItemProductLabel> labels = context.SaleItemProductLabels.Where((i) => saleItemIds.Contains(i.SaleLineItemId)).ToList();

                    PrintPanel(new BelriRa.Views.DocumentView.SaleView.PrintForms.ReceiptPrintViewMELDEVIOUz(viewModel.Model, viewModel.Items, viewModel.Payments, fiscalInfo, labels).MainPanel);
                    return true;
                }
                // The relative path is resolved against the process's current directory, so the
                // alternative form depends on where the app was started.
                if (File.Exists("kgform.txt")) {
                    PrintPanel(new BelriRa.Views.SaleView.SalePrint.SalePrintKGPriveiw(viewModel.Model, viewModel.Items, viewModel.Payments, "").MainPanel);
                }
                else {
                    PrintPanel(new BelriRa.Views.SaleView.SalePrint.SalePrintPriveiw(viewModel.Model, viewModel.Items, viewModel.Payments, "").MainPanel);
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PrintPreliminarySale(Guid saleId) {
            var viewModel = new BelriRa.Views.SaleView.SaleDetailViewModel(null);

            viewModel.Attach(saleId);
            viewModel.Load();

            // Unlike PrintSale, errors here are logged and reported as false.
            try {
                PrintPanel(new BelriRa.Views.SaleView.SalePrint.PreliminarySalePrintPriveiw(viewModel.Model, viewModel.Items, "", viewModel.DisplayTotalSales).MainPanel);
                return true;
            }
            catch(Exception e) {
                e.WriteErrorToFile();
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PrintPanel(StackPanel panel) {
            // The dialog is never shown; its PrintQueue is used directly, so output goes to the
            // default queue.
            var dialog = new PrintDialog();
            PrintQueue queue = dialog.PrintQueue;

            // With no queue or no imageable area, the method returns without printing and without
            // signalling anything.
            if (queue != null) {
                PrintCapabilities capabilities = queue.GetPrintCapabilities();

                if (capabilities.PageImageableArea != null) {
                    // The width is fixed to the printable width and the height is left unbounded,
                    // so DesiredSize gives the content's natural height at that width.
                    panel.Width = capabilities.PageImageableArea.ExtentWidth;
                    panel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

                    Size desiredSize = panel.DesiredSize;
                    // The smaller ratio makes the content fit both dimensions. For an extent of
                    // 280 by 1000 and content of 280 by 1400, the ratios are 1 and about 0.714, so
                    // the scale is 0.714. Content 500 high gives min(1, 2) = 1.
                    double scale = Math.Min(capabilities.PageImageableArea.ExtentWidth / desiredSize.Width, capabilities.PageImageableArea.ExtentHeight / desiredSize.Height);

                    panel.LayoutTransform = new ScaleTransform(scale, scale);

                    // The page is as tall as the content but never taller than the printable
                    // height.
                    var pageSize = new Size(capabilities.PageImageableArea.ExtentWidth, Math.Min(capabilities.PageImageableArea.ExtentHeight, desiredSize.Height));

                    // The panel is never shown on screen, so it must be measured and arranged
                    // again with the new transform before PrintVisual renders it.
                    panel.Measure(pageSize);
                    var origin = new Point(capabilities.PageImageableArea.OriginWidth, capabilities.PageImageableArea.OriginHeight);
                    panel.Arrange(new Rect(origin, pageSize));
                    dialog.PrintVisual(panel, "");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PrintReturn(Guid saleId) {
            var viewModel = new BelriRa.Views.SaleView.SaleDetailViewModel(null);

            viewModel.Attach(saleId);
            viewModel.Load();

            try {
                PrintPanel(new BelriRa.Views.SaleView.SalePrint.ReturnPrintPriveiw(viewModel.Model, viewModel.Items).MainPanel);
                return true;
            }
            catch (Exception e) {
                e.WriteErrorToFile();
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PrintShiftReport(BelriRa.Views.ShiftView.ShiftModel shift) {
            // A null shift returns false without printing.
            if (shift != null) {
                try {
                    PrintPanel(new BelriRa.Views.ShiftView.ReportPrint(shift).MainPanel);
                    return true;
                }
                catch(Exception e) {
                    e.WriteErrorToFile();
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PrintPdfBase64(string base64Pdf) {
            // Base64 decoding happens outside PdfPrinter's try, so malformed input throws to the
            // caller, while printing errors are only logged.
            using (var stream = new MemoryStream(Convert.FromBase64String(base64Pdf))) {
                PdfPrinter.Print(stream);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PrintBatchLabel(Guid batchId) {

            try
            {
                 BelriRa.Views.RestView.RestModel rest;
                 // The context is disposed before printing, so the rest data must be fully read
                 // inside this block.
                 using (var context = KassaContextFactory.CreateContext())
                 {
                      var restService = new BelriRa.BatchRestService(context);
 
                      rest = restService.GetBatchRest(batchId);
                 }
 
                 // A null result goes through the same catch-and-log path as other errors; the
                 // caller cannot tell that nothing printed.
                 if (rest == null)
                 {
                     throw new Exception("Коллекция остатков пуста!");
                 }
 
                PrintPanel(new BelriRa.Views.DocumentView.SaleView.PrintForms.PrintProductLabel(rest).MainPanel);
            }
            catch (Exception e)
            {
                e.WriteErrorToFile();
            }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckPrinterStatus() {

            // A new PrinterSettings carries the system default printer's name.
            var printerSettings = new PrinterSettings();
            string printerName = printerSettings.PrinterName;

            var scope = new ManagementScope(@"root\CIMV2");
            scope.Connect();

            var query = new ObjectQuery("SELECT * FROM Win32_Printer");

            var searcher = new ManagementObjectSearcher(query);

            // The sentinel survives only if no installed printer matching the default is on a port
            // containing USB.
            string printerStatus = "stopped";
            uint iUseCount = 0;
            ushort iPrinterStatus = 0;         /* PrinterStatus Property */
            foreach (ManagementObject printer in searcher.Get())
            {
                // Names are compared case-insensitively; if several printers match, the last one's
                // values win.
                if (printer["Name"].ToString().ToLower().Equals(printerName.ToLower()))
                {
                    PrinterPortName = printer["PortName"] == null ? null : printer["PortName"].ToString();

                    if (PrinterPortName != null && PrinterPortName.Contains("USB"))
                    {

                        // The boolean WorkOffline becomes "true" or "false", which replaces the
                        // sentinel.
                        printerStatus = printer["WorkOffline"].ToString().ToLower();
                        iUseCount = (bool)(printer.Properties["WorkOffline"].Value) ? 1u : 0u;
                        // In Win32_Printer, PrinterStatus 3 means Idle.
                        iPrinterStatus = (ushort)(printer.Properties["PrinterStatus"].Value);
                    }
                }
            }

            if (printerStatus.Equals("stopped"))
            {
                throw new Exception(@"Ошибка при работе с принтером или принтер отключен от компьютера!");
            }
            else
            {

                // Being offline or in any non-idle state throws, so a printer that is busy
                // printing also fails this check.
                if (iUseCount != 0 || iPrinterStatus != 3)
                {
                    throw new Exception("<!> обнаружена задержка печати, проверьте очередь и наличие бумаги; <!> принтер неактивен; ");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintText(string text) {
            PrintPanel(new BelriRa.Views.DocumentView.SaleView.PrintForms.TextPrintView(text).MainPanel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintTestPage() {

            // The check runs before the job so that a test page is only sent to an online USB
            // printer.
            CheckPrinterStatus();

            PrintPanel(new BelriRa.Views.DocumentView.SaleView.PrintForms.TextPrintView("ПРОВЕРКА ПРИНТЕРА ON USB \nNAM:Example Service Tell:000000000 \nВы успешно подключили принтер.").MainPanel);

            // The wait gives the spooler time to process the job, so the second check reflects the
            // printer's state after printing.
            Thread.Sleep(3000);

            CheckPrinterStatus();
        }

        /// <summary>
        /// Prints a PDF from a stream through a DevExpress PdfViewer instead of the WPF panel
        /// route.
        /// </summary>
        internal static class PdfPrinter {

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void Print(Stream pdfStream) {
                // Load and print errors are written to the error file and swallowed, so callers
                // are never told that printing failed.
                try {
                    using (var viewer = new PdfViewer()) {
                        viewer.LoadDocument(pdfStream);

                        var printerSettings = new PrinterSettings();

                        var _ = printerSettings.PaperSizes;
                        // The pages print in portrait at their actual size, with no fit-to-page
                        // scaling.
                        var settings = new PdfPrinterSettings {
                            PageOrientation = PdfPrintPageOrientation.Portrait,
                            ScaleMode = PdfPrintScaleMode.ActualSize
                        };

                        viewer.Print(settings);
                    }
                }
                catch(Exception e) {
                    e.WriteErrorToFile();
                }
            }
        }
    }
}
