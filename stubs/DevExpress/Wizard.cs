// Stand-in for DevExpress.XtraWizard (not served by any package registry): a wizard that shows one page at a
// time with Back, Next/Finish and Cancel buttons and raises the same events.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page) { PrevPage = prevPage; Page = page; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class BaseWizardPage : Panel
    {
        bool included = true;
        public BaseWizardPage() { Dock = DockStyle.Fill; AutoScroll = true; }
        /// <summary>Whether the wizard goes through this page.</summary>
        public new bool Visible { get { return included; } set { included = value; } }
        internal void Display(bool show) { base.Visible = show; }
        public bool AllowBack { get; set; } = true;
        public virtual string Title { get { return Text; } }
    }

    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        public string IntroductionText { get; set; }
        public string ProceedText { get; set; }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        public string FinishText { get; set; }
        public string ProceedText { get; set; }
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        internal WizardControl Owner;
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item) { base.InsertItem(index, item); Owner.PageAdded(item); }
    }

    public class WizardAppearances
    {
        public AppearanceObject AeroWizardTitle { get; } = new AppearanceObject();
        public AppearanceObject ExteriorPage { get; } = new AppearanceObject();
        public AppearanceObject ExteriorPageTitle { get; } = new AppearanceObject();
        public AppearanceObject Page { get; } = new AppearanceObject();
        public AppearanceObject PageTitle { get; } = new AppearanceObject();
    }

    public class WizardControl : Control, ISupportInitialize
    {
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 56, BackColor = SystemColors.Window };
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 26, Font = new Font("Tahoma", 11f, FontStyle.Bold), Padding = new Padding(8, 4, 0, 0) };
        readonly Label description = new Label { Dock = DockStyle.Fill, Padding = new Padding(16, 0, 0, 0) };
        readonly Panel body = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        readonly Button cancel = new Button { AutoSize = true }, next = new Button { AutoSize = true }, back = new Button { AutoSize = true };
        BaseWizardPage selected;

        public WizardControl()
        {
            Pages = new WizardPageCollection { Owner = this };
            header.Controls.Add(description);
            header.Controls.Add(title);
            buttons.Controls.AddRange(new Control[] { cancel, next, back });
            Controls.Add(body);
            Controls.Add(header);
            Controls.Add(buttons);
            back.Click += (s, e) => Back();
            next.Click += (s, e) => Next();
            cancel.Click += (s, e) => { var args = new CancelEventArgs(); CancelClick?.Invoke(this, args); if (!args.Cancel) FindForm()?.Close(); };
            NextText = "&Next >"; PreviousText = "< &Back"; FinishText = "&Finish"; CancelText = "Cancel";
        }

        public WizardPageCollection Pages { get; }
        /// <summary>
        /// These appearance settings are stored but never applied to the header labels or pages
        /// here, unlike DevExpress, which draws the wizard with them.
        /// </summary>
        public WizardAppearances Appearance { get; } = new WizardAppearances();
        /// <summary>
        /// Stored only; the layout is the same for both styles here, whereas DevExpress lays out
        /// Wizard97 and WizardAero differently.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public string NextText { get; set; }
        public string PreviousText { get { return back.Text; } set { back.Text = value; } }
        public string FinishText { get; set; }
        public string CancelText { get { return cancel.Text; } set { cancel.Text = value; } }
        public string HelpText { get; set; }
        /// <summary>
        /// Kept but never drawn here, unlike DevExpress, which shows the image on the wizard's
        /// pages.
        /// </summary>
        public Image Image { get; set; }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangedEventHandler SelectedPageChanged;

        public BaseWizardPage SelectedPage
        {
            get { return selected; }
            set { Show(value); }
        }


        internal void PageAdded(BaseWizardPage page)
        {
            page.Display(false);
            body.Controls.Add(page);
            if (selected == null) Show(page);
        }

        BaseWizardPage Step(int direction)
        {
            for (int i = Pages.IndexOf(selected) + direction; i >= 0 && i < Pages.Count; i += direction)
                if (Pages[i].Visible) return Pages[i];
            return null;
        }

        void Show(BaseWizardPage page)
        {
            if (page == null) return;
            var prev = selected;
            prev?.Display(false);
            selected = page;
            page.Display(true);
            title.Text = page.Text;
            description.Text = page is WizardPage wp ? wp.DescriptionText : page is WelcomeWizardPage w ? w.IntroductionText + Environment.NewLine + w.ProceedText : page is CompletionWizardPage c ? c.FinishText + Environment.NewLine + c.ProceedText : "";
            back.Enabled = Step(-1) != null && page.AllowBack;
            bool last = Step(1) == null || page is CompletionWizardPage;
            next.Text = last ? FinishText : NextText;
            if (prev != page) SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page));
        }

        void Next()
        {
            bool last = Step(1) == null || selected is CompletionWizardPage;
            if (last)
            {
                var args = new CancelEventArgs();
                // Unlike DevExpress, where a Finish click that is not cancelled closes the form
                // holding the wizard, this stub only raises FinishClick and ignores args.Cancel,
                // so the form stays open.
                FinishClick?.Invoke(this, args);
                return;
            }
            var e = new WizardCommandButtonClickEventArgs(selected);
            NextClick?.Invoke(this, e);
            if (!e.Handled) Show(Step(1));
        }

        void Back()
        {
            var e = new WizardCommandButtonClickEventArgs(selected);
            PrevClick?.Invoke(this, e);
            if (!e.Handled) Show(Step(-1));
        }

        public void BeginInit() { }
        public void EndInit() { if (selected != null) Show(selected); }
    }
}
