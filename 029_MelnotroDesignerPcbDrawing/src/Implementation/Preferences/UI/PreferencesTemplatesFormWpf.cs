/*
 * Shows a WinForms options page that hosts a WPF view for choosing the document templates folder.
 * The constructor builds the controls, has the composition service fill the imported services on
 * both the form and a new view model, and binds the view to that view model. The host's options
 * calls then move the folder path between the view model and the preferences service. They load
 * it, write it back, reset it to the extension's templates folder, or compare it to tell whether
 * it was changed.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Melnotro.Controls.Wpf;
using Melnotro.Controls.Wpf.Extensions;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Preferences.UI.Wpf;
using Melnotro.Designer.PcbDrawing.Implementation.Preferences.ViewModels;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences.UI
{
    public class PreferencesTemplatesFormWpf : DXP.OptionsForm, DXP.IKeywordHighlight
    {
        private readonly IComponentCompositionService componentCompositionService;
        private readonly PreferencesTemplatesViewModel viewModel;

        [Import]
        private IPreferencesService preferencesService;

        [Import]
        private IHostingInteractionService hostingInteractionService;

        private System.ComponentModel.IContainer components;
        private ElementHost elementHost1;
        private PreferencesTemplates PreferencesTemplatesView;

        public PreferencesTemplatesFormWpf(IComponentCompositionService componentCompositionService)
        {
            // This must run first, because it creates PreferencesTemplatesView, whose DataContext
            // is set below.
            InitializeComponent();
            this.componentCompositionService = componentCompositionService;

            // This fills preferencesService and hostingInteractionService, which the state methods
            // use.
            this.componentCompositionService.SatisfyImportsOnce(this);

            viewModel = new PreferencesTemplatesViewModel();
            // The view model is created with new, so its imports are satisfied here as a separate
            // step.
            this.componentCompositionService.SatisfyImportsOnce(viewModel);

            PreferencesTemplatesView.DataContext = viewModel;

            Melnotro.Controls.Wpf.Help.RegisterHelpPreference(this, "PcbDrawing", "PreferencesTemplatesForm", null);
        }

        protected override DXP.IOptionsFormDataManager CreateDataManager()
        {
            return new PreferencesTemplatesFormDataManager(componentCompositionService);
        }

        protected override void GetStateControlsImpl()
        {
            // The path in the view model is written to the preferences service as it stands.
            preferencesService.DocumentTemplatesLocation = viewModel.FolderPath;
        }

        /// <summary>
        /// Nothing is reset, because GetModifiedImpl works out the modified state by comparing
        /// paths.
        /// </summary>
        protected override void ClearModified()
        {
        }

        protected override void SetStateControlsImpl()
        {
            viewModel.FolderPath = preferencesService.DocumentTemplatesLocation;
            ClearModified();
        }

        protected override void SetDefaultStateImpl()
        {
            // The default folder goes into the view model only. Preferences change when
            // GetStateControlsImpl writes it back.
            viewModel.FolderPath = hostingInteractionService.GetExtensionTemplatesFolder();
        }

        protected override bool GetModifiedImpl()
        {
            // The comparison ignores case, so "D:\Templates" against "d:\templates" counts as
            // unchanged.
            return !String.Equals(viewModel.FolderPath, preferencesService.DocumentTemplatesLocation,
                StringComparison.OrdinalIgnoreCase);
        }

        protected override int GetNotificationCodeImpl()
        {
            return -1;
        }

        /// <summary>
        /// The host's options search asks the page to highlight the matching keywords.
        /// </summary>
        public void SetKeywords(string argCommaList)
        {
            SetKeywordsImpl(argCommaList);
        }

        protected virtual void SetKeywordsImpl(string argCommaList)
        {
            Melnotro.Controls.Wpf.Extensions.HighlightHelper.HighlightKeywords(PreferencesTemplatesView, argCommaList);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The ElementHost fills the form and carries the WPF PreferencesTemplates view as its
        /// child.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new ElementHost();
            this.PreferencesTemplatesView = new PreferencesTemplates();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(300, 300);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.PreferencesTemplatesView;
            // 
            // PreferencesTemplatesFormWpf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.elementHost1);
            this.KeyPreview = true;
            this.Name = "PreferencesTemplatesFormWpf";
            this.Text = "PreferencesTemplatesFormWpf";
            this.ResumeLayout(false);
        }
    }
}
