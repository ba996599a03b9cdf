namespace SafePull.Controls
{
    partial class VoltageClassPanel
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
            this.tbSearch = new SmartControls.SmartField();
            this.label1 = new System.Windows.Forms.Label();
            this.lvVoltages = new SafePull.Controls.RecordListView();
            this.SuspendLayout();
            // 
            // tbSearch
            // 
            this.tbSearch.Descriptor = null;
            this.tbSearch.InvalidColor = System.Drawing.Color.Empty;
            this.tbSearch.Location = new System.Drawing.Point(50, 5);
            this.tbSearch.MinLength = 0;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.RegexPattern = null;
            this.tbSearch.Required = false;
            this.tbSearch.Resizeable = false;
            this.tbSearch.Size = new System.Drawing.Size(169, 23);
            this.tbSearch.TabIndex = 4;
            this.tbSearch.ToolTipText = "Enter search text here.";
            this.tbSearch.XSizePercentage = 0D;
            this.tbSearch.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Search";
            // 
            // lvVoltages
            // 
            this.lvVoltages.AtLeastOneItemRequired = false;
            this.lvVoltages.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this.lvVoltages.ColumnSizes = null;
            this.lvVoltages.EvenRowColor = System.Drawing.Color.Empty;
            this.lvVoltages.FieldDescriptor = null;
            this.lvVoltages.FullRowSelect = true;
            this.lvVoltages.GridLines = true;
            this.lvVoltages.HideSelection = false;
            this.lvVoltages.InvalidColor = System.Drawing.Color.Empty;
            this.lvVoltages.Location = new System.Drawing.Point(4, 30);
            this.lvVoltages.MultiSelect = false;
            this.lvVoltages.Name = "lvVoltages";
            this.lvVoltages.OddRowColor = System.Drawing.Color.LightGray;
            this.lvVoltages.OwnerDraw = true;
            this.lvVoltages.SelectionRequired = false;
            this.lvVoltages.Size = new System.Drawing.Size(215, 276);
            lviSorter1.DataTypes = null;
            lviSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            lviSorter1.SortingColumn = 0;
            this.lvVoltages.Sorter = lviSorter1;
            this.lvVoltages.SortOnAdd = true;
            this.lvVoltages.TabIndex = 5;
            this.lvVoltages.ToolTipText = null;
            this.lvVoltages.UniqueKeys = false;
            this.lvVoltages.UseCompatibleStateImageBehavior = false;
            this.lvVoltages.View = System.Windows.Forms.View.Details;
            // 
            // VoltageClassPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvVoltages);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VoltageClassPanel";
            this.Size = new System.Drawing.Size(223, 310);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SmartControls.SmartField tbSearch;
        private System.Windows.Forms.Label label1;
        private RecordListView lvVoltages;
    }
}
