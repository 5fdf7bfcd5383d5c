namespace Melnotro.Designer.PcbDrawing
{
	partial class PreferencesPrimiviteDefaultsForm
	{
		#region Members variables
		/// @brief Required designer variable
		/// Members
		private System.ComponentModel.IContainer components = null;
		private Melnotro.Controls.HeaderControl primitivesHeader;
		private System.Windows.Forms.BindingSource dataGridItemBindingSource;
		private System.Windows.Forms.BindingSource dataGridItemBindingSource1;
		private Melnotro.Controls.HeaderControl defaultsHeaderControl;
		private System.Windows.Forms.TreeView primitivesTreeView;
		private System.Windows.Forms.Panel controlHostPanel;
		#endregion

		#region Protected Methods
		/// @brief Clean up any resources being used.
		/// <param name="disposing"> true if managed resources should be disposed; otherwise, false </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose
		#endregion

		#region Component Designer generated code
		/// @brief Required method for Designer support - do not modify the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode nodeBoardAssemblyView = new System.Windows.Forms.TreeNode("Assembly View");
			System.Windows.Forms.TreeNode nodeIsometricView = new System.Windows.Forms.TreeNode("Isometric View");
			System.Windows.Forms.TreeNode nodeBoardFabricationView = new System.Windows.Forms.TreeNode("Fabrication View");
			System.Windows.Forms.TreeNode Node1 = new System.Windows.Forms.TreeNode("Drill Drawing View");
			System.Windows.Forms.TreeNode nodeDetailView = new System.Windows.Forms.TreeNode("Detail View");
			System.Windows.Forms.TreeNode NodeSectionView = new System.Windows.Forms.TreeNode("Section View");
			System.Windows.Forms.TreeNode viewsNode = new System.Windows.Forms.TreeNode("Board Views", new System.Windows.Forms.TreeNode[] {
            nodeBoardAssemblyView,
            nodeIsometricView,
            nodeBoardFabricationView,
            Node1,
            nodeDetailView,
            NodeSectionView});
			System.Windows.Forms.TreeNode nodeAngularDimension = new System.Windows.Forms.TreeNode("Angular");
			System.Windows.Forms.TreeNode nodeLinearDimension = new System.Windows.Forms.TreeNode("Linear");
			System.Windows.Forms.TreeNode nodeRadialDimension = new System.Windows.Forms.TreeNode("Radial");
			System.Windows.Forms.TreeNode nodeOrdinateDimensions = new System.Windows.Forms.TreeNode("Ordinate");
			System.Windows.Forms.TreeNode nodeDimensions = new System.Windows.Forms.TreeNode("Dimensions", new System.Windows.Forms.TreeNode[] {
            nodeAngularDimension,
            nodeLinearDimension,
            nodeRadialDimension,
            nodeOrdinateDimensions});
			System.Windows.Forms.TreeNode nodeCircle = new System.Windows.Forms.TreeNode("Circle");
			System.Windows.Forms.TreeNode nodePicture = new System.Windows.Forms.TreeNode("Graphic");
			System.Windows.Forms.TreeNode NodeLine = new System.Windows.Forms.TreeNode("Line");
			System.Windows.Forms.TreeNode nodeRectangle = new System.Windows.Forms.TreeNode("Rectangle");
			System.Windows.Forms.TreeNode nodeText = new System.Windows.Forms.TreeNode("Text");
			System.Windows.Forms.TreeNode nodeDrawingTools = new System.Windows.Forms.TreeNode("Drawing Tools", new System.Windows.Forms.TreeNode[] {
            nodeCircle,
            nodePicture,
            NodeLine,
            nodeRectangle,
            nodeText});
			System.Windows.Forms.TreeNode Node0 = new System.Windows.Forms.TreeNode("Drill Table");
			System.Windows.Forms.TreeNode nodeTable = new System.Windows.Forms.TreeNode("Table");
			System.Windows.Forms.TreeNode nodeBOM = new System.Windows.Forms.TreeNode("Bill Of Materials");
			System.Windows.Forms.TreeNode Node0s = new System.Windows.Forms.TreeNode("Table", new System.Windows.Forms.TreeNode[] {
            Node0,
            nodeTable,
            nodeBOM});
			System.Windows.Forms.TreeNode nodeSurfaceFinish = new System.Windows.Forms.TreeNode("Surface Finish Sign");
			System.Windows.Forms.TreeNode nodeDatumFeature = new System.Windows.Forms.TreeNode("Datum Feature Sign");
			System.Windows.Forms.TreeNode nodeFeatureControlFrame = new System.Windows.Forms.TreeNode("Feature Control Frame");
			System.Windows.Forms.TreeNode nodeSpecialSigns = new System.Windows.Forms.TreeNode("Special Signs", new System.Windows.Forms.TreeNode[] {
            nodeSurfaceFinish,
            nodeDatumFeature,
            nodeFeatureControlFrame});
			System.Windows.Forms.TreeNode Node2 = new System.Windows.Forms.TreeNode("Layer Stack Legend");
			System.Windows.Forms.TreeNode nodeNote = new System.Windows.Forms.TreeNode("Note");
			System.Windows.Forms.TreeNode nodeCallout = new System.Windows.Forms.TreeNode("Callout");
			this.primitivesHeader = new Melnotro.Controls.HeaderControl();
			this.defaultsHeaderControl = new Melnotro.Controls.HeaderControl();
			this.primitivesTreeView = new System.Windows.Forms.TreeView();
			this.controlHostPanel = new System.Windows.Forms.Panel();
			this.dataGridItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dataGridItemBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridItemBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridItemBindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// primitivesHeader
			// 
			this.primitivesHeader.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
			this.primitivesHeader.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.primitivesHeader.Location = new System.Drawing.Point(8, 0);
			this.primitivesHeader.Margin = new System.Windows.Forms.Padding(4);
			this.primitivesHeader.Name = "primitivesHeader";
			this.primitivesHeader.Padding = new System.Windows.Forms.Padding(4);
			this.primitivesHeader.Size = new System.Drawing.Size(227, 22);
			this.primitivesHeader.TabIndex = 7;
			this.primitivesHeader.Text = "Primitives";
			// 
			// defaultsHeaderControl
			// 
			this.defaultsHeaderControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.defaultsHeaderControl.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
			this.defaultsHeaderControl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.defaultsHeaderControl.Location = new System.Drawing.Point(251, 0);
			this.defaultsHeaderControl.Margin = new System.Windows.Forms.Padding(4);
			this.defaultsHeaderControl.Name = "defaultsHeaderControl";
			this.defaultsHeaderControl.Padding = new System.Windows.Forms.Padding(4);
			this.defaultsHeaderControl.Size = new System.Drawing.Size(938, 22);
			this.defaultsHeaderControl.TabIndex = 8;
			this.defaultsHeaderControl.Text = "Defaults";
			// 
			// primitivesTreeView
			// 
			this.primitivesTreeView.HideSelection = false;
			this.primitivesTreeView.Location = new System.Drawing.Point(24, 38);
			this.primitivesTreeView.Margin = new System.Windows.Forms.Padding(4);
			this.primitivesTreeView.Name = "primitivesTreeView";
			nodeBoardAssemblyView.Name = "nodeBoardAssemblyView";
			nodeBoardAssemblyView.Tag = "BoardAssemblyView";
			nodeBoardAssemblyView.Text = "Assembly View";
			nodeIsometricView.Name = "nodeIsometricView";
			nodeIsometricView.Tag = "BoardProjectionView";
			nodeIsometricView.Text = "Isometric View";
			nodeBoardFabricationView.Name = "nodeBoardFabricationView";
			nodeBoardFabricationView.Tag = "BoardFabricationView";
			nodeBoardFabricationView.Text = "Fabrication View";
			Node1.Name = "Node1";
			Node1.Tag = "DrillView";
			Node1.Text = "Drill Drawing View";
			nodeDetailView.Name = "nodeDetailView";
			nodeDetailView.Tag = "BoardDetailView";
			nodeDetailView.Text = "Detail View";
			NodeSectionView.Name = "NodeSectionView";
			NodeSectionView.Tag = "BoardSectionView";
			NodeSectionView.Text = "Section View";
			viewsNode.Name = "viewsNode";
			viewsNode.Text = "Board Views";
			nodeAngularDimension.Name = "nodeAngularDimension";
			nodeAngularDimension.Tag = "AngularDimension";
			nodeAngularDimension.Text = "Angular";
			nodeLinearDimension.Name = "nodeLinearDimension";
			nodeLinearDimension.Tag = "LinearDimension";
			nodeLinearDimension.Text = "Linear";
			nodeRadialDimension.Name = "nodeRadialDimension";
			nodeRadialDimension.Tag = "RadialDimension";
			nodeRadialDimension.Text = "Radial";
			nodeOrdinateDimensions.Name = "nodeOrdinateDimensions";
			nodeOrdinateDimensions.Tag = "OrdinateDimensionsItem";
			nodeOrdinateDimensions.Text = "Ordinate";
			nodeDimensions.Name = "nodeDimensions";
			nodeDimensions.Text = "Dimensions";
			nodeCircle.Name = "nodeCircle";
			nodeCircle.Tag = "Circle";
			nodeCircle.Text = "Circle";
			nodePicture.Name = "nodePicture";
			nodePicture.Tag = "Picture";
			nodePicture.Text = "Graphic";
			NodeLine.Name = "NodeLine";
			NodeLine.Tag = "Line";
			NodeLine.Text = "Line";
			nodeRectangle.Name = "nodeRectangle";
			nodeRectangle.Tag = "Rectangle";
			nodeRectangle.Text = "Rectangle";
			nodeText.Name = "nodeText";
			nodeText.Tag = "Text";
			nodeText.Text = "Text";
			nodeDrawingTools.Name = "nodeDrawingTools";
			nodeDrawingTools.Text = "Drawing Tools";
			Node0.Name = "Node0";
			Node0.Tag = "DrillTable";
			Node0.Text = "Drill Table";
			nodeTable.Name = "nodeTable";
			nodeTable.Tag = "Table";
			nodeTable.Text = "Table";
			nodeBOM.Name = "nodeBOM";
			nodeBOM.Tag = "BillOfMaterials";
			nodeBOM.Text = "Bill Of Materials";
			Node0s.Name = "Node0";
			Node0s.Text = "Table";
			nodeSurfaceFinish.Name = "nodeSurfaceFinish";
			nodeSurfaceFinish.Tag = "SurfaceFinish";
			nodeSurfaceFinish.Text = "Surface Finish Sign";
			nodeDatumFeature.Name = "nodeDatumFeature";
			nodeDatumFeature.Tag = "DatumFeature";
			nodeDatumFeature.Text = "Datum Feature Sign";
			nodeFeatureControlFrame.Name = "nodeFeatureControlFrame";
			nodeFeatureControlFrame.Tag = "FeatureControlFrame";
			nodeFeatureControlFrame.Text = "Feature Control Frame";
			nodeSpecialSigns.Name = "nodeSpecialSigns";
			nodeSpecialSigns.Text = "Special Signs";
			Node2.Name = "Node2";
			Node2.Tag = "LayerStackLegend";
			Node2.Text = "Layer Stack Legend";
			nodeNote.Name = "nodeNote";
			nodeNote.Tag = "Note";
			nodeNote.Text = "Note";
			nodeCallout.Name = "nodeCallout";
			nodeCallout.Tag = "Callout";
			nodeCallout.Text = "Callout";
			this.primitivesTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            viewsNode,
            nodeDimensions,
            nodeDrawingTools,
            Node0s,
            nodeSpecialSigns,
            Node2,
            nodeNote,
            nodeCallout});
			this.primitivesTreeView.Size = new System.Drawing.Size(195, 428);
			this.primitivesTreeView.TabIndex = 9;
			this.primitivesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.PrimitivesTreeView_AfterSelect);
			// 
			// controlHostPanel
			// 
			this.controlHostPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.controlHostPanel.Location = new System.Drawing.Point(257, 38);
			this.controlHostPanel.Margin = new System.Windows.Forms.Padding(4);
			this.controlHostPanel.Name = "controlHostPanel";
			this.controlHostPanel.Size = new System.Drawing.Size(926, 560);
			this.controlHostPanel.TabIndex = 10;
			// 
			// dataGridItemBindingSource
			// 
			this.dataGridItemBindingSource.DataSource = typeof(Melnotro.Designer.PcbDrawing.DataGridItem);
			// 
			// dataGridItemBindingSource1
			// 
			this.dataGridItemBindingSource1.DataSource = typeof(Melnotro.Designer.PcbDrawing.DataGridItem);
			// 
			// PreferencesPrimiviteDefaultsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1197, 613);
			this.Controls.Add(this.controlHostPanel);
			this.Controls.Add(this.primitivesTreeView);
			this.Controls.Add(this.defaultsHeaderControl);
			this.Controls.Add(this.primitivesHeader);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "PreferencesPrimiviteDefaultsForm";
			((System.ComponentModel.ISupportInitialize)(this.dataGridItemBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridItemBindingSource1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	} // PreferencesPrimiviteDefaultsForm
} // Melnotro.Designer.PcbDrawing
