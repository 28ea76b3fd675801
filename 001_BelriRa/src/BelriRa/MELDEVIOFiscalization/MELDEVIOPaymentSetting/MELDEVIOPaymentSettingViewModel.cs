/*
 * Keeps a mapping from each database payment type to a fiscal payment category in a settings file
 * and exposes it for binding. The constructor leaves the model's Items null, so Load must run
 * before Items or the lookup method is used. On first run, Load builds the list from the database
 * and saves it. Every Load then reads the file and appends any database payment types missing from
 * it, without removing stale entries or saving what it added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using LanvoLix;
using BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting;

namespace BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting
{
    internal class MELDEVIOPaymentSettingViewModel : BelriRa.Views.BaseViewModel
    {
        private BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentSettingModel model;
        private string settingsFilePath;

        public MELDEVIOPaymentSettingViewModel(ISynchronizeInvoke invoker)
         : base(invoker)
        {
            this.model = new BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentSettingModel();
            // The path is set once here and shared by Load and Save.
            this.settingsFilePath = PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(160422);
        }

        public MELDEVIOPaymentSettingModel Model
        {
            get
            {
                return this.model;
            }
            internal set
            {
                this.model = value;
            }
        }

        public List<BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentSettingItemModel> Items
        {
            get
            {
                return this.Model.Items;
            }
        }
        /// <summary>
        /// Each read calls GenerateSource again, giving the category choices for binding.
        /// </summary>
        public List<BelriRa.SourceForEnum<BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentType>> MELDEVIOPaymentTypeSource
        {
            get
            {
                return BelriRa.EnumHelper.GenerateSource<BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentType>();
            }
        }
        public void Load()
        {
            // With no file, a default mapping is built and written, so the read below finds a
            // file.
            if (!File.Exists(this.settingsFilePath))
            {
                this.Model = new BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentSettingModel();
                this.Model.Items = new List<BelriRa.MELDEVIOFiscalization.MELDEVIOPaymentSetting.MELDEVIOPaymentSettingItemModel>();
                using (var quameniaKassaContext = this.DbContext())
                {
                    foreach (var paymentInfo in quameniaKassaContext.PaymentTypes.ToList())
                    {
                        // Bank-card and online payment views map to BankCard, and every other view
                        // maps to Cash. For example, an online payment type with Id 3 becomes {3,
                        // BankCard, its name}.
                        if (paymentInfo.PaymentView == LanvoLix.Models.Settings.PaymentView.BankCard ||
                            paymentInfo.PaymentView == LanvoLix.Models.Settings.PaymentView.Online)
                        {
                            this.Model.Items.Add(new MELDEVIOPaymentSettingItemModel()
                            {
                                MELDEVIOPaymentType = MELDEVIOPaymentType.BankCard,
                                PaymentTypeId = paymentInfo.Id,
                                PaymentTypeName = paymentInfo.Name
                            });
                        }
                        else
                        {
                            this.Model.Items.Add(new MELDEVIOPaymentSettingItemModel()
                            {
                                MELDEVIOPaymentType = MELDEVIOPaymentType.Cash,
                                PaymentTypeId = paymentInfo.Id,
                                PaymentTypeName = paymentInfo.Name
                            });
                        }
                    }
                }
                this.Save();
            }
            // The model is replaced by the file contents and the freshly built default is
            // discarded, so a category edited and saved by the user survives reloads.
            this.Model = BelriRa.Managers.FileManager.Load<MELDEVIOPaymentSettingModel>(this.settingsFilePath, false);
            using (var quameniaKassaContext = this.DbContext())
            {
                foreach (var paymentInfo in quameniaKassaContext.PaymentTypes.ToList())
                {
                    // Only ids absent from the file are added, using the same rule as the default
                    // build, so existing choices are kept. These additions stay in memory until
                    // Save is called.
                    if (!this.Model.Items.Any(q => q.PaymentTypeId == paymentInfo.Id))
                    {
                        if (paymentInfo.PaymentView == LanvoLix.Models.Settings.PaymentView.BankCard ||
                        paymentInfo.PaymentView == LanvoLix.Models.Settings.PaymentView.Online)
                        {
                            this.Model.Items.Add(new MELDEVIOPaymentSettingItemModel()
                            {
                                MELDEVIOPaymentType = MELDEVIOPaymentType.BankCard,
                                PaymentTypeId = paymentInfo.Id,
                                PaymentTypeName = paymentInfo.Name
                            });
                        }
                        else
                        {
                            this.Model.Items.Add(new MELDEVIOPaymentSettingItemModel()
                            {
                                MELDEVIOPaymentType = MELDEVIOPaymentType.Cash,
                                PaymentTypeId = paymentInfo.Id,
                                PaymentTypeName = paymentInfo.Name
                            });
                        }
                    }
                }
                // Bindings are notified only after the list is complete.
                base.RaisePropertyChanged(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(60058));
            }
        }

        public void Save()
        {
            BelriRa.Managers.FileManager.SaveToFile<MELDEVIOPaymentSettingModel>(this.settingsFilePath, this.Model, false);
        }

        /// <summary>
        /// This throws when the id has no mapping, for example for a payment type not in the list
        /// at the last Load. If the file holds duplicate ids, the first match wins.
        /// </summary>
        public MELDEVIOPaymentType GetMELDEVIOPaymentByPaymentTypeId(int paymentTypeId)
        {
            var paymentSetting = this.Items.FirstOrDefault(q => q.PaymentTypeId == paymentTypeId);
            if (paymentSetting == null)
            {
                throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(160472));
            }
            return paymentSetting.MELDEVIOPaymentType;
        }
    }
}
