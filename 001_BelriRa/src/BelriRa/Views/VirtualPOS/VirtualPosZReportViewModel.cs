/*
 * Presents the fiscalization manager's current shift as a bindable Z-report model and passes open
 * and close shift commands to that manager. The manager comes from a factory once, at
 * construction. Load copies the shift into a fresh message object and announces the change so
 * bound views refresh. Title picks its resource prefix by whether the loaded shift has a close
 * time.
 */
using eposApiClient;
using eposApiClient.Models;
using eposApiClient.Models.Responce;
using BelriRa.MELDEVIOFiscalization;
using System;

namespace BelriRa.Views.VirtualPOS
{ 
    public class VirtualPosZReportViewModel : BaseViewModel
    {
        private readonly FiscalizationManagerFactory managerFactory;
        private readonly IFiscalizationManager manager;
        private ZreportByNumberOrIndexMessage _model;
        public VirtualPosZReportViewModel(System.ComponentModel.ISynchronizeInvoke synchronizeInvoke) : base(synchronizeInvoke)
        {
            // Starting with an empty model keeps Title on its close-time check, not its null
            // check, before Load runs.
            _model = new ZreportByNumberOrIndexMessage();
            managerFactory = new FiscalizationManagerFactory();
            manager = managerFactory.GetManager();
        }
        public string Title
        {
            get {                
                if(Model == null) return Properties.Resources.Market_55 + manager.DisplayName;
                // A null or empty closeTime selects Market_54; any non-empty value, or a null
                // Model, selects Market_55.
                if (string.IsNullOrEmpty(Model.closeTime)) return Properties.Resources.Market_54 + manager.DisplayName;
                return Properties.Resources.Market_55 + manager.DisplayName;
            }
        }
        public ZreportByNumberOrIndexMessage Model
        {
            get => _model;
            // The setter raises no change notification, so Load raises it explicitly after
            // assigning.
            set => _model = value;
        }

        public void Load()
        {           
            var zreportInfo = manager.GetCurrentShift();
            Model = new ZreportByNumberOrIndexMessage
            {
                appletVersion = zreportInfo.AppletVersion,
                closeTime = zreportInfo.CloseTimeString,
                count = zreportInfo.Count,
                firstReceiptSeq = zreportInfo.FirstReceiptSeq,
                lastReceiptSeq = zreportInfo.LastReceiptSeq,
                number = zreportInfo.Number,
                openTime = zreportInfo.OpenTimeString,
                terminalID = zreportInfo.TerminalID,
                totalRefundCard = zreportInfo.TotalRefundCard,
                totalRefundCash = zreportInfo.TotalRefundCash,
                totalRefundCount = zreportInfo.TotalRefundCount,
                totalRefundVAT = zreportInfo.TotalRefundVAT,
                totalSaleCard = zreportInfo.TotalSaleCard,
                totalSaleCash = zreportInfo.TotalSaleCash,
                totalSaleCount = zreportInfo.TotalSaleCount,
                totalSaleVAT = zreportInfo.TotalSaleVAT,
                paycheck = zreportInfo.paycheck,
            };
            RaisePropertyChanged("Model");
        }

        public void Open()
        {
            // Model is not reloaded here, so callers must call Load afterwards to show the new
            // shift state.
            manager.OpenShift();
        }

        public void Close()
        {
            manager.CloseShift();
        }
    }
}
