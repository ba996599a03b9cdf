namespace SafePull.Controls
{
    partial class CableSizePanel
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
            this.lvSizes = new SafePull.Controls.RecordListView();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSearch = new SmartControls.SmartField();
            this.SuspendLayout();
            // 
            // lvSizes
            // 
            this.lvSizes.AtLeastOneItemRequired = false;
            this.lvSizes.ColumnHeaderColor = System.Drawing.Color.Empty;
            this.lvSizes.ColumnSizes = null;
            this.lvSizes.EvenRowColor = System.Drawing.Color.Empty;
            this.lvSizes.FieldDescriptor = null;
            this.lvSizes.FullRowSelect = true;
            this.lvSizes.GridLines = true;
            this.lvSizes.HideSelection = false;
            this.lvSizes.InvalidColor = System.Drawing.Color.Empty;
            this.lvSizes.Location = new System.Drawing.Point(5, 37);
            this.lvSizes.MultiSelect = false;
            this.lvSizes.Name = "lvSizes";
            this.lvSizes.OddRowColor = System.Drawing.Color.LightGray;
            this.lvSizes.OwnerDraw = true;
            this.lvSizes.SelectionRequired = false;
            this.lvSizes.Size = new System.Drawing.Size(266, 272);
            lviSorter1.DataTypes = null;
            lviSorter1.SortingColumn = 0;
            this.lvSizes.Sorter = lviSorter1;
            this.lvSizes.TabIndex = 0;
            this.lvSizes.ToolTipText = null;
            this.lvSizes.UseCompatibleStateImageBehavior = false;
            this.lvSizes.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Search";
            // 
            // tbSearch
            // 
            this.tbSearch.Descriptor = null;
            this.tbSearch.InvalidColor = System.Drawing.Color.Empty;
            this.tbSearch.Location = new System.Drawing.Point(54, 9);
            this.tbSearch.MinLength = 0;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.RegexPattern = null;
            this.tbSearch.Required = false;
            this.tbSearch.Resizeable = false;
            this.tbSearch.Size = new System.Drawing.Size(217, 23);
            this.tbSearch.TabIndex = 2;
            this.tbSearch.ToolTipText = "Enter search text here.";
            this.tbSearch.XSizePercentage = 0D;
            this.tbSearch.YSizePercentage = 0D;
            // 
            // CableSizePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvSizes);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CableSizePanel";
            this.Size = new System.Drawing.Size(276, 313);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RecordListView lvSizes;
        private System.Windows.Forms.Label label1;
        private SmartControls.SmartField tbSearch;
    }
}
