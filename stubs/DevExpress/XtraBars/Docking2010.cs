// Stands in for DevExpress XtraBars.Docking2010: each MDI child form fills the MDI area and gets a tab in a strip above it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }

    public class BaseDocument
    {
        internal BaseDocument(Form form) { Form = form; }
        public Form Form { get; }
        public Control Control => Form;
    }

    /// <summary>
    /// Neither setting does anything here, because documents never float in this stub. DevExpress
    /// lets a document be torn off into a floating window.
    /// </summary>
    public class DocumentProperties
    {
        public bool AllowFloat { get; set; }
        public bool AllowFloatOnDoubleClick { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public Collection<BaseDocument> Documents { get; } = new Collection<BaseDocument>();
        public BaseDocument ActiveDocument { get; internal set; }
        /// <summary>
        /// This is always null in this stub. In DevExpress it gives the active floating document.
        /// </summary>
        public BaseDocument ActiveFloatDocument => null;
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : BaseView
    {
        public TabbedView(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Shows each MDI child of MdiParent filling the MDI area, with a tab strip above it to switch between them.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        Form parent; TabControl tabs;

        public DocumentManager(IContainer container) { container?.Add(this); }

        public Form MdiParent { get => parent; set { parent = value; Attach(); } }
        public object MenuManager { get; set; }
        public BaseView View { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public DefaultBoolean ShowThumbnailsInTaskBar { get; set; }
        public event DocumentEventHandler DocumentActivate;

        public void BeginInit() { }
        public void EndInit() => Attach();

        void Attach()
        {
            var client = parent?.Controls.OfType<MdiClient>().FirstOrDefault();
            if (tabs != null || client == null) return;
            tabs = new TabControl { Dock = DockStyle.Top, Height = 24, Visible = false };
            parent.Controls.Add(tabs);
            parent.Controls.SetChildIndex(tabs, 0);
            client.ControlAdded += (s, e) => { if (e.Control is Form f) Adopt(f); };
            tabs.SelectedIndexChanged += (s, e) => Activate(tabs.SelectedTab?.Tag as BaseDocument);
            // A tab's document is closed from the tab's context menu; pressing any button on a tab selects it first.
            tabs.MouseDown += (s, e) => { for (int i = 0; i < tabs.TabCount; i++) if (tabs.GetTabRect(i).Contains(e.Location)) tabs.SelectedIndex = i; };
            tabs.ContextMenuStrip = new ContextMenuStrip();
            tabs.ContextMenuStrip.Items.Add("Закрыть", null, (s, e) => (tabs.SelectedTab?.Tag as BaseDocument)?.Form.Close());
            parent.MdiChildActivate += (s, e) => { var page = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => ((BaseDocument)p.Tag).Form == parent.ActiveMdiChild); if (page != null) tabs.SelectedTab = page; };
        }

        void Adopt(Form f)
        {
            if (View == null || View.Documents.Any(d => d.Form == f)) return;
            f.FormBorderStyle = FormBorderStyle.None;
            f.Dock = DockStyle.Fill;
            var doc = new BaseDocument(f);
            var page = new TabPage(f.Text) { Tag = doc };
            f.TextChanged += (s, e) => page.Text = f.Text;
            f.Disposed += (s, e) =>
            {
                View.Documents.Remove(doc);
                tabs.TabPages.Remove(page);
                tabs.Visible = tabs.TabPages.Count > 0;
                Activate(tabs.SelectedTab?.Tag as BaseDocument);
            };
            View.Documents.Add(doc);
            tabs.TabPages.Add(page);
            tabs.Visible = true;
            tabs.SelectedTab = page;
            Activate(doc);
        }

        void Activate(BaseDocument doc)
        {
            if (View == null || View.ActiveDocument == doc) return;
            View.ActiveDocument = doc;
            if (doc != null && doc.Form.Visible) { doc.Form.BringToFront(); doc.Form.Activate(); }
            DocumentActivate?.Invoke(this, new DocumentEventArgs(doc));
        }
    }
}
