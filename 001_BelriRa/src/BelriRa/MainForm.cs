/*
 * Runs the till's main window: unfinished sale and return documents open as MDI child tabs beside
 * a stock panel (restView). The constructor loads configuration and print settings, binds the view
 * model, subscribes to PubSub, applies permissions, restores the layout, loads stock, and sets up
 * fiscalization and raw keyboard input. It also requires an installed English input layout.
 * Stock-panel messages to add an item, one unit or the whole quantity go to the active document
 * through IPaymentSupportForm; when no document is active, the first open tab is activated first.
 * SubscribeEvents/UnsubscribeEvents and StartTimers/StopTimers are matching pairs, and the static
 * MainFormCurrent is set only when construction finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using LanvoLix.Models.Documents;
using BelriRa.Managers;
using BelriRa.MELDEVIOFiscalization;
using BelriRa.Views;
using BelriRa.Views.ClientWindow;
using BelriRa.Views.RestView;
using BelriRa.Views.SaleView;
using BelriRa.Views.SaleView.SalePrint;
using RawInput_dll;
using NordaRo.Helpers;

namespace BelriRa
{
	public partial class MainForm : BaseForm
	{
		/// <summary>
		/// Order matters here: configuration is initialised before anything reads
		/// AppConfigManager.Model, and the view model exists before it is bound. The user, domain
		/// and branch must already be in AppStateManager, because the title and user caption read
		/// them.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			adViewControl.Hide();
			AppConfigManager.Init();
			SyncAppStatManager.Manager.InitWithDiscoverAsync();
			AppStateManager.SaleSettings = SalePrintSetting.LoadSettings();
			// The view model gets this form and becomes the data source of the designer's binding
			// source, so bound controls read from it.
			viewModel = new MainFormViewModel(this);
			mainFormViewModelBindingSource.DataSource = viewModel;
			// The caption joins the version, domain, branch name and QuameniaAPCode in that order;
			// the version alone also goes to the status bar item.
			Text = "Касса Ост-ned.uz" + AppLicenseManager.AppVersion + " : " + AppStateManager.Domain + " : " + AppStateManager.BranchName + " : " + AppStateManager.QuameniaAPCode + ")";
			versionBarStaticItem.Caption = AppLicenseManager.AppVersion;
			SubscribeEvents();
			ApplyPermissions();
			base.WindowState = FormWindowState.Maximized;
			userBarButtonItem.Caption = AppStateManager.User.Name;
			// A saved position of 0 counts as "nothing saved", so the splitter keeps its designer
			// position.
			bool flag = AppConfigManager.Model.SplitPosition != 0;
			if (flag)
			{
				splitterControl1.SplitPosition = AppConfigManager.Model.SplitPosition;
			}
			restView.LoadRest();
			// A failure in fiscalization setup or raw input is shown, and construction continues.
			// rawInput may then stay null, which ReleaseRawInput allows for.
			try
			{
				SetFiscalizationFunctions();
				InitRawInput();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
			// The current layout is kept before the search, so the English one can be swapped in
			// and out later.
			originalInputLang = InputLanguage.CurrentInputLanguage;
			// Takes the first installed English language (culture "en-…" or the "US" layout), the
			// layout scanner characters are read in, as the error below says.
			foreach (InputLanguage inputLanguage in InputLanguage.InstalledInputLanguages)
			{
				bool flag2 = inputLanguage.Culture.Name.ToLower().StartsWith("en") || inputLanguage.LayoutName == "US";
				if (flag2)
				{
					targetInputLang = inputLanguage;
					break;
				}
			}
			// With no English layout installed, the constructor throws and the form is never
			// built.
			bool flag3 = targetInputLang == null;
			if (flag3)
			{
				throw new Exception("Не найден английский язык");
			}
			bool isTestMode = AppStateManager.IsTestMode;
			if (isTestMode)
			{
				testModeBarStaticItem.Visibility = BarItemVisibility.Always;
			}
			// Assigned last, so MainFormCurrent refers only to a form whose constructor ran
			// through. A second MainForm would replace it.
			MainForm.MainFormCurrent = this;
		}

		/// <summary>
		/// Static access to the running main window; it is null until a MainForm constructor
		/// completes.
		/// </summary>
		public static MainForm MainFormCurrent
		{
			get
			{
				return mainFormCurrent;
			}
			set
			{
				mainFormCurrent = value;
			}
		}

		public static bool PrintOnPayment
		{
			get
			{
				return printOnPayment;
			}
			set
			{
				printOnPayment = value;
			}
		}

		/// <summary>
		/// Handler for PubSub.OnViewLoadNotEndDocuments: opens a tab for each unclosed sale from
		/// the view model unless a tab with that sale's Id is already open. Calling it twice
		/// therefore adds no duplicates.
		/// </summary>
		private void OpenNotClosedSales()
		{
			foreach (Sale sale in this.viewModel.GetNoClosedSales())
			{
				bool flag = this.IsSaleDocumentOpen(sale.Id);
				if (!flag)
				{
					// Retail sales open a SaleDetailForm that is also activated. Its Tag holds the
					// Id string that IsSaleDocumentOpen matches on.
					bool flag2 = sale.SaleType == SaleType.RetailSale || sale.SaleType == SaleType.RetailSale;
					if (flag2)
					{
						SaleDetailForm saleDetailForm = new SaleDetailForm(sale.Id);
						saleDetailForm.MdiParent = this;
						saleDetailForm.Tag = sale.Id.ToString();
						saleDetailForm.Show();
						saleDetailForm.Activate();
					}
					// Customer returns open a ReturnDetailForm without activation, so an activated
					// retail tab keeps focus. Sales of any other type get no tab.
					bool flag3 = sale.SaleType == SaleType.ReturnFromCustomer;
					if (flag3)
					{
						ReturnDetailForm returnDetailForm = new ReturnDetailForm(sale.Id);
						returnDetailForm.MdiParent = this;
						returnDetailForm.Tag = sale.Id.ToString();
						returnDetailForm.Show();
					}
				}
			}
			base.Refresh();
		}

		/// <summary>
		/// Looks for an open tab whose form Tag equals the sale Id as text. A missing view or
		/// document list counts as "not open".
		/// </summary>
		private bool IsSaleDocumentOpen(Guid saleId)
		{
			bool result = false;
			bool flag = this.tabbedView1 == null || this.tabbedView1.Documents == null;
			bool flag2 = flag;
			if (flag2)
			{
				result = false;
			}
			else
			{
				foreach (BaseDocument baseDocument in ((IEnumerable<BaseDocument>)this.tabbedView1.Documents))
				{
					bool flag3 = baseDocument.Form != null;
					if (flag3)
					{
						// A return tab (ReturnDetailForm) is no BaseForm, so the document's form is read as a Form.
						Form baseForm = baseDocument.Form;
						// Both sides are strings, so the match depends on Tag being set from
						// sale.Id.ToString(), as OpenNotClosedSales does. A form without a Tag
						// never matches.
						bool flag4 = baseForm != null && baseForm.Tag != null && baseForm.Tag.ToString() == saleId.ToString();
						if (flag4)
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}

		private void StopCentralHubClient()
		{
			this._centralHUBClient.Stop();
		}

		/// <summary>
		/// Intervals in milliseconds: timer1 and timer4 every 5 s, timer5 every 1 s, timer3 and
		/// timer6 every 5 min (300000), and timer2 every 30 min (1800000).
		/// </summary>
		public void StartTimers()
		{
			this.timer1.Interval = 5000;
			this.timer1.Enabled = true;
			this.timer1.Start();
			this.timer2.Interval = 1800000;
			this.timer2.Enabled = true;
			this.timer2.Start();
			this.timer3.Interval = 300000;
			this.timer3.Enabled = true;
			this.timer3.Start();
			// timer3, timer6 and timer5 tick once at once, so their work does not wait a full
			// interval after start.
			this.timer3_Tick(null, null);
			this.timer4.Interval = 5000;
			this.timer4.Enabled = true;
			this.timer4.Start();
			this.timer5.Interval = 1000;
			this.timer5.Enabled = true;
			this.timer5.Start();
			this.timer6.Interval = 300000;
			this.timer6.Enabled = true;
			this.timer6.Start();
			this.timer6_Tick(null, null);
			this.timer5_Tick(null, null);
		}

		/// <summary>
		/// Disposes every timer rather than only stopping it, so these timer objects are not meant
		/// to be started again afterwards.
		/// </summary>
		public void StopTimers()
		{
			this.timer2.Dispose();
			this.timer3.Dispose();
			this.timer4.Dispose();
			this.timer5.Dispose();
			this.timer6.Dispose();
			this.timer1.Dispose();
		}

		/// <summary>
		/// The fiscalization button's visibility follows the factory's IsFiscalizationEnabled. Its
		/// Enabled state comes separately from ApplyPermissions, so the button is usable only when
		/// both allow it.
		/// </summary>
		private void SetFiscalizationFunctions()
		{
			bool isFiscalizationEnabled = new FiscalizationManagerFactory().IsFiscalizationEnabled;
			bool flag = isFiscalizationEnabled;
			if (flag)
			{
				fiscalizationBarButtonItem.Visibility = BarItemVisibility.Always;
			}
			else
			{
				fiscalizationBarButtonItem.Visibility = BarItemVisibility.Never;
			}
			// Marking input mode is set on the stock panel whether fiscalization is on or off.
			this.restView.SetMarkingInputMode();
		}

		private void InitRawInput()
		{
			// Reading base.Handle creates the window handle if it does not exist yet, so raw input
			// can be registered against this window from inside the constructor.
			this.rawInput = new RawInput_dll.RawInput(base.Handle);
			this.rawInput.KeyPressed += this.rawInput_InputEvent;
		}

		private void ReleaseRawInput()
		{
			// rawInput is null when InitRawInput failed or never ran, and there is then nothing to
			// detach.
			bool flag = this.rawInput != null;
			if (flag)
			{
				this.rawInput.KeyPressed -= this.rawInput_InputEvent;
			}
		}

		/// <summary>
		/// Wires the stock panel, skin changes and PubSub topics to this form. UnsubscribeEvents
		/// must detach the same set.
		/// </summary>
		private void SubscribeEvents()
		{
			this.restView.SubscribePubSub();
			UserLookAndFeel.Default.StyleChanged += this.OnStyleChanged;
			PubSub.SubscribeRestChanged(new PubSub.RestChangedHandler(this.OnRestChanged));
			PubSub.SubscribeAddItem(new PubSub.RestItemHandler(this.OnAddItem));
			PubSub.SubscribeAddItemAllQuantity(new PubSub.RestItemHandler(this.OnAddItemAllQuantity));
			PubSub.SubscribeAddOneQuantity(new PubSub.RestItemQuantityHandler(this.OnAddOneQuantity));
			PubSub.SubscribeClose(new PubSub.CloseHandler(this.OnCloseRequested));
			PubSub.SubscribeNotif(new PubSub.NotifHandler(this.OnNotif));
			PubSub.SubscribeUpdate(new PubSub.UpdateHandler(this.OnUpdate));
			PubSub.OnViewLoadNotEndDocuments += this.OpenNotClosedSales;
		}

		/// <summary>
		/// Mirrors SubscribeEvents handler for handler; a topic added there needs its removal here
		/// too.
		/// </summary>
		private void UnsubscribeEvents()
		{
			this.restView.UnSubscribePubSub();
			UserLookAndFeel.Default.StyleChanged -= this.OnStyleChanged;
			PubSub.UnsubscribeRestChanged(new PubSub.RestChangedHandler(this.OnRestChanged));
			PubSub.UnsubscribeAddItem(new PubSub.RestItemHandler(this.OnAddItem));
			PubSub.UnsubscribeAddItemAllQuantity(new PubSub.RestItemHandler(this.OnAddItemAllQuantity));
			PubSub.UnsubscribeAddOneQuantity(new PubSub.RestItemQuantityHandler(this.OnAddOneQuantity));
			PubSub.UnsubscribeClose(new PubSub.CloseHandler(this.OnCloseRequested));
			PubSub.UnsubscribeNotif(new PubSub.NotifHandler(this.OnNotif));
			PubSub.UnsubscribeUpdate(new PubSub.UpdateHandler(this.OnUpdate));
			PubSub.OnViewLoadNotEndDocuments -= this.OpenNotClosedSales;
		}

		/// <summary>
		/// Every skin or palette change is saved at once, and a failed save is shown without
		/// undoing the change.
		/// </summary>
		private void OnStyleChanged(object sender, EventArgs e)
		{
			try
			{
				AppSkinManager.Save();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		/// <summary>
		/// A text published by a document (the focused line's names for the analog search) filters the stock panel.
		/// </summary>
		private void OnNotif(string text)
		{
			this.restView.searchRestControl.SetFilter(text);
		}

		/// <summary>
		/// Refresh requests of the documents reload the unfinished documents of the till.
		/// </summary>
		private void OnUpdate()
		{
			this.RefreshCurrentDocs();
		}

		/// <summary>
		/// With no active document, the first open one is activated.
		/// </summary>
		private void UpdateActiveDocumentForm()
		{
			// Only the first document in the view's order is chosen.
			if (this.tabbedView1.ActiveDocument == null && this.tabbedView1.Documents.Count > 0)
			{
				this.tabbedView1.Documents[0].Form.Activate();
			}
		}

		/// <summary>
		/// Reloads the stock panel on each PubSub stock-changed message; load errors are shown.
		/// </summary>
		private void OnRestChanged()
		{
			try
			{
				this.restView.LoadRest();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		/// <summary>
		/// Adds one unit of the batch, with its product label, to the active document. With no
		/// active document it activates the first tab; if there is still none, the message is
		/// dropped silently.
		/// </summary>
		private void OnAddOneQuantity(RestModel v, string productLabel)
		{
			try
			{
				bool flag = this.ActiveDocumentForm == null;
				if (flag)
				{
					this.UpdateActiveDocumentForm();
					bool flag2 = this.ActiveDocumentForm == null;
					if (flag2)
					{
						return;
					}
				}
				// A form that does not implement IPaymentSupportForm makes this explicit cast
				// throw, and the catch below shows the error.
				IPaymentSupportForm paymentSupportForm = (IPaymentSupportForm)this.ActiveDocumentForm;
				if (paymentSupportForm != null)
				{
					paymentSupportForm.AddOneQuantity(v.BatchId, productLabel);
				}
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		/// <summary>
		/// Enables each menu button from one permission key. Buttons stay visible and are only
		/// greyed out.
		/// </summary>
		private void ApplyPermissions()
		{
			this.newsBarButtonItem.Enabled = UserPermisionManager.HasAccess("rightNews");
			this.usersBarButtonItem.Enabled = UserPermisionManager.HasAccess("rightNews");
			this.categoryBarButtonItem.Enabled = UserPermisionManager.HasAccess("adminCategoryAdd");
			this.reportBarButtonItem.Enabled = UserPermisionManager.HasAccess("rightReport");
			this.cashboxBarButtonItem.Enabled = UserPermisionManager.HasAccess(Helpers.Constants.PERMISSION_KASSIR);
			this.cashboxBarButtonItem2.Enabled = UserPermisionManager.HasAccess(Helpers.Constants.PERMISSION_KASSIR);
			this.cashboxBarButtonItem3.Enabled = UserPermisionManager.HasAccess(Helpers.Constants.PERMISSION_KASSIR);
			this.cashboxBarButtonItem.Enabled = UserPermisionManager.HasAccess(Helpers.Constants.PERMISSION_KASSIR);
			this.settingsBarButtonItem.Enabled = UserPermisionManager.HasAccess("rightSettings");
			// usersBarButtonItem is assigned twice; this later "rightUsers" check is the one that
			// holds.
			this.usersBarButtonItem.Enabled = UserPermisionManager.HasAccess("rightUsers");
			this.fiscalizationBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelFiscalization");
			this.ranksBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelRanks");
			this.offersBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelOffers");
			this.toolsBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelTools");
			this.providerBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelProvider");
			this.reportPanelBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelReport");
			this.invoiceBarButtonItem.Enabled = UserPermisionManager.HasAccess("menuInvoice");
			this.clientBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelClient");
			this.adBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelAd");
			this.serviceProvidersBarButtonItem.Enabled = UserPermisionManager.HasAccess("menuServiceProviders");
			this.remarketsBarButtonItem.Enabled = UserPermisionManager.HasAccess("menuRemarkets");
			this.warehouseBarButtonItem.Enabled = UserPermisionManager.HasAccess("panelWarehouse");
		}

		/// <summary>
		/// Closes the form on a PubSub close request.
		/// </summary>
		private void OnCloseRequested()
		{
			try
			{
				base.Close();
			}
			catch (Exception ex)
			{
				// Errors during closing go only to the log file, with no dialog.
				ex.WriteErrorToFile();
			}
		}

		/// <summary>
		/// Same active-document lookup as OnAddOneQuantity, but adds the item by batch Id without a
		/// label.
		/// </summary>
		private void OnAddItem(RestModel v)
		{
			try
			{
				bool flag = this.ActiveDocumentForm == null;
				if (flag)
				{
					this.UpdateActiveDocumentForm();
					bool flag2 = this.ActiveDocumentForm == null;
					if (flag2)
					{
						return;
					}
				}
				IPaymentSupportForm paymentSupportForm = (IPaymentSupportForm)this.ActiveDocumentForm;
				if (paymentSupportForm != null)
				{
					paymentSupportForm.AddItem(v.BatchId);
				}
				// Only this add path calls the stock panel's DetectFocusOnControls, after the item
				// is added.
				this.restView.DetectFocusOnControls();
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		/// <summary>
		/// Same lookup again; the whole quantity of the batch goes into the active document.
		/// </summary>
		private void OnAddItemAllQuantity(RestModel v)
		{
			try
			{
				bool flag = this.ActiveDocumentForm == null;
				if (flag)
				{
					this.UpdateActiveDocumentForm();
					bool flag2 = this.ActiveDocumentForm == null;
					if (flag2)
					{
						return;
					}
				}
				IPaymentSupportForm paymentSupportForm = (IPaymentSupportForm)this.ActiveDocumentForm;
				if (paymentSupportForm != null)
				{
					paymentSupportForm.AddItemAllQuantity(v.BatchId);
				}
			}
			catch (Exception ex)
			{
				ex.ShowError();
			}
		}

		/// <summary>
		/// Created by InitRawInput over this window's handle; KeyPressed events arrive at
		/// rawInput_InputEvent.
		/// </summary>
		private RawInput_dll.RawInput rawInput;

		private string cameraSerial = string.Empty;

		private CentralHUBClient _centralHUBClient;

		/// <summary>
		/// An instance kept apart from the factory SetFiscalizationFunctions creates for its own
		/// check.
		/// </summary>
		private FiscalizationManagerFactory _factory = new FiscalizationManagerFactory();

		private static MainForm mainFormCurrent;

		private static bool printOnPayment;

		private MainFormViewModel viewModel;

		private bool _isPostCamShowed = false;

		private bool _isFiscTimeOver = false;

		/// <summary>
		/// The input layout active when the form was built.
		/// </summary>
		private InputLanguage originalInputLang;

		/// <summary>
		/// The first English layout found by the constructor; it is never null once construction
		/// succeeds.
		/// </summary>
		private InputLanguage targetInputLang = null;

		private bool _isEditOnline = false;

		private bool _isKeyboardMouse = false;

		private bool _isClosing = false;

		private Color inactiveTextColor = Color.Blue;

		private Color nomalColor = Color.White;

		private List<NotCompletedDocs> _notCompletedDocs = new List<NotCompletedDocs>();

		private bool inSync = false;

		private ClientWindowForm _clientWindow;

		private string OneSKeyboardMapPath;

		private IContainer components;

		private BarManager barManager1;

		private Bar mainMenuBar;

		private BarSubItem barSubItem1;

		private BarButtonItem reportBarButtonItem;

		private BarButtonItem barButtonItem1;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private StandaloneBarDockControl standaloneBarDockControl1;

		private DocumentManager documentManager1;

		/// <summary>
		/// Hosts the MDI document tabs; IsSaleDocumentOpen scans its Documents by form Tag.
		/// </summary>
		private TabbedView tabbedView1;

		private BarStaticItem barStaticItem1;

		/// <summary>
		/// Ticks every 5 s once StartTimers runs.
		/// </summary>
		private Timer timer1;

		private PanelControl panelControl1;

		private BarSubItem barSubItem2;

		private BarButtonItem newsBarButtonItem;

		private BarButtonItem barButtonItem2;

		private RepositoryItemToggleSwitch repositoryItemToggleSwitch1;

		private BindingSource mainFormViewModelBindingSource;

		private BarButtonItem settingsBarButtonItem;

		/// <summary>
		/// Ticks every 30 minutes.
		/// </summary>
		private Timer timer2;

		private BarSubItem barSubItem3;

		private BarButtonItem categoryBarButtonItem;

		/// <summary>
		/// The stock panel. Its search control takes filters from OnNotif, and LoadRest refreshes
		/// it.
		/// </summary>
		private BelriRa.Views.RestView.RestView restView;

		private BarSubItem barSubItem4;

		private BarButtonItem barButtonItem3;

		private BarButtonItem barButtonItem4;

		private BarButtonItem barButtonItem5;

		private BarButtonItem barButtonItem6;

		private BarButtonItem barButtonItem7;

		private BarSubItem barSubItem5;

		private BarButtonItem clientBarButtonItem;

		/// <summary>
		/// Its position is restored from AppConfigManager.Model.SplitPosition when that is not 0.
		/// </summary>
		private SplitterControl splitterControl1;

		private BarButtonItem cashboxBarButtonItem3;

		private SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;

		private BarButtonItem fiscalizationBarButtonItem;

		private BarSubItem barSubItem6;

		private BarButtonItem barButtonItem8;

		private BarButtonItem barButtonItem9;

		/// <summary>
		/// Ticks every 5 minutes and also once right away in StartTimers.
		/// </summary>
		private Timer timer3;

		private BarStaticItem versionBarStaticItem;

		private BarButtonItem userBarButtonItem;

		private BarButtonItem barButtonItem10;

		private BarStaticItem barStaticItem2;

		private BarSubItem barSubItem7;

		private BarButtonItem barButtonItem11;

		private BarButtonItem barButtonItem12;

		private BarButtonItem warehouseBarButtonItem;

		private BarButtonItem barButtonItem13;

		/// <summary>
		/// Ticks every 5 s.
		/// </summary>
		private Timer timer4;

		/// <summary>
		/// Ticks every second and also once right away in StartTimers.
		/// </summary>
		private Timer timer5;

		/// <summary>
		/// Ticks every 5 minutes and also once right away in StartTimers.
		/// </summary>
		private Timer timer6;

		private BarButtonItem serviceProvidersBarButtonItem;

		private BarButtonItem barButtonItem14;

		private BarSubItem barSubItem8;

		private BarButtonItem ranksBarButtonItem;

		private BarCheckItem barCheckItem1;

		private BarButtonItem offersBarButtonItem;

		private BarButtonItem remarketsBarButtonItem;

		private BarSubItem barSubItem9;

		private BarSubItem barSubItem10;

		private BarButtonItem providerBarButtonItem;

		private BarButtonItem adBarButtonItem;

		private BarButtonItem toolsBarButtonItem;

		private BarButtonItem reportPanelBarButtonItem;

		private BarButtonItem cashboxBarButtonItem2;

		private BarButtonItem invoiceBarButtonItem;

		private BarButtonItem cashboxBarButtonItem;

		private BarButtonItem usersBarButtonItem;

		private BarButtonItem barButtonItem15;

		private BarSubItem barSubItem11;

		private BarButtonItem barButtonItem16;

		private BarButtonItem barButtonItem17;

		private BarStaticItem testModeBarStaticItem;

		private AdViewControl adViewControl;

		private BarButtonItem barButtonItem18;

		private BarButtonItem barButtonItem19;

		private BarButtonItem barButtonItem20;

		private BarButtonItem barButtonItem21;
	}
}
