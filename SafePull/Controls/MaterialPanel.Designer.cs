namespace SafePull.Controls
{
    partial class MaterialPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SmartControls.LVISorter lviSorter1 = new SmartControls.LVISorter();
            this.lvMaterials = new SafePull.Controls.RecordListView();
            this.tbSearch = new SmartControls.SmartField();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvMaterials
            // 
            this.lvMaterials.AtLeastOneItemRequired = false;
            this.lvMaterials.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this.lvMaterials.ColumnSizes = null;
            this.lvMaterials.EvenRowColor = System.Drawing.Color.Empty;
            this.lvMaterials.FieldDescriptor = null;
            this.lvMaterials.FullRowSelect = true;
            this.lvMaterials.GridLines = true;
            this.lvMaterials.HideSelection = false;
            this.lvMaterials.InvalidColor = System.Drawing.Color.Empty;
            this.lvMaterials.Location = new System.Drawing.Point(6, 33);
            this.lvMaterials.MultiSelect = false;
            this.lvMaterials.Name = "lvMaterials";
            this.lvMaterials.OddRowColor = System.Drawing.Color.LightGray;
            this.lvMaterials.OwnerDraw = true;
            this.lvMaterials.SelectionRequired = false;
            this.lvMaterials.Size = new System.Drawing.Size(266, 265);
            lviSorter1.DataTypes = null;
            lviSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            lviSorter1.SortingColumn = 0;
            this.lvMaterials.Sorter = lviSorter1;
            this.lvMaterials.SortOnAdd = true;
            this.lvMaterials.TabIndex = 0;
            this.lvMaterials.ToolTipText = null;
            this.lvMaterials.UniqueKeys = false;
            this.lvMaterials.UseCompatibleStateImageBehavior = false;
            this.lvMaterials.View = System.Windows.Forms.View.Details;
            // 
            // tbSearch
            // 
            this.tbSearch.Descriptor = null;
            this.tbSearch.InvalidColor = System.Drawing.Color.Empty;
            this.tbSearch.Location = new System.Drawing.Point(54, 6);
            this.tbSearch.MinLength = 0;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.RegexPattern = null;
            this.tbSearch.Required = false;
            this.tbSearch.Resizeable = false;
            this.tbSearch.Size = new System.Drawing.Size(218, 23);
            this.tbSearch.TabIndex = 4;
            this.tbSearch.ToolTipText = "Enter search text here.";
            this.tbSearch.XSizePercentage = 0D;
            this.tbSearch.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Search";
            // 
            // MaterialPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvMaterials);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MaterialPanel";
            this.Size = new System.Drawing.Size(278, 304);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RecordListView lvMaterials;
        private SmartControls.SmartField tbSearch;
        private System.Windows.Forms.Label label1;
    }
}
