/*
 * Wraps a WPF element in a DXP server panel form by docking an ElementHost over the whole form,
 * then applies the theme's panel color and the panel title from resources.
 */
using System.ComponentModel;
using System.Windows.Forms.Integration;
using DXP;
using UIElement = System.Windows.UIElement;


namespace Melnotro.Galvaria.Plugin.DxpIntegration;

public sealed class GalvariaHostPanelForm : ServerPanelForm
{
    private IContainer components;

    private ElementHost ContentHost;


    public GalvariaHostPanelForm(UIElement wpfContent)
    {
        InitializeComponent();
        // Runs after InitializeComponent so the theme color replaces the designer's fixed gray
        // background.
        InitPanel();
        // Set only once the host exists; the parameterless constructor leaves the child null.
        ContentHost.Child = wpfContent;
        Text = Properties.Resources.Galvaria_ServerPanelName;
    }

    public GalvariaHostPanelForm()
    {
        InitializeComponent();
        InitPanel();
        Text = Properties.Resources.Galvaria_ServerPanelName;
    }

    void InitPanel()
    {
        DoubleBuffered = true;
        BackColor = DxpThemeManager.ColorPanelBody;
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
        ContentHost = new ElementHost();
        SuspendLayout();
        // 
        // ContentHost
        // 
        ContentHost.Dock = System.Windows.Forms.DockStyle.Fill;
        ContentHost.Location = new System.Drawing.Point(0, 0);
        ContentHost.Name = "ContentHost";
        ContentHost.Size = new System.Drawing.Size(300, 800);
        ContentHost.TabIndex = 1;
        ContentHost.Text = "ContentHost";
        ContentHost.Child = null;
        // 
        // GalvariaHostPanelForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoSize = true;
        BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
        ClientSize = new System.Drawing.Size(300, 800);
        Controls.Add(ContentHost);
        DoubleBuffered = true;
        KeyPreview = true;
        MinimumSize = new System.Drawing.Size(150, 0);
        Name = "GalvariaHostPanelForm";
        ResumeLayout(false);
    }
}
