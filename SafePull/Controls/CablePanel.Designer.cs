namespace SafePull.Controls
{
    partial class CablePanel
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
            this.lvCables = new SafePull.Controls.RecordListView();
            this.SuspendLayout();
            // 
            // tbSearch
            // 
            this.tbSearch.Descriptor = null;
            this.tbSearch.InvalidColor = System.Drawing.Color.Empty;
            this.tbSearch.Location = new System.Drawing.Point(404, 3);
            this.tbSearch.MinLength = 0;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.RegexPattern = null;
            this.tbSearch.Required = false;
            this.tbSearch.Resizeable = false;
            this.tbSearch.Size = new System.Drawing.Size(217, 23);
            this.tbSearch.TabIndex = 4;
            this.tbSearch.ToolTipText = null;
            this.tbSearch.XSizePercentage = 0D;
            this.tbSearch.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(355, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Search";
            // 
            // lvCables
            // 
            this.lvCables.AtLeastOneItemRequired = false;
            this.lvCables.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this.lvCables.ColumnSizes = null;
            this.lvCables.EvenRowColor = System.Drawing.Color.Empty;
            this.lvCables.FieldDescriptor = null;
            this.lvCables.FullRowSelect = true;
            this.lvCables.GridLines = true;
            this.lvCables.HideSelection = false;
            this.lvCables.InvalidColor = System.Drawing.Color.Empty;
            this.lvCables.Location = new System.Drawing.Point(6, 32);
            this.lvCables.MultiSelect = false;
            this.lvCables.Name = "lvCables";
            this.lvCables.OddRowColor = System.Drawing.Color.LightGray;
            this.lvCables.OwnerDraw = true;
            this.lvCables.SelectionRequired = false;
            this.lvCables.Size = new System.Drawing.Size(615, 401);
            lviSorter1.DataTypes = null;
            lviSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            lviSorter1.SortingColumn = 0;
            this.lvCables.Sorter = lviSorter1;
            this.lvCables.SortOnAdd = true;
            this.lvCables.TabIndex = 5;
            this.lvCables.ToolTipText = null;
            this.lvCables.UniqueKeys = false;
            this.lvCables.UseCompatibleStateImageBehavior = false;
            this.lvCables.View = System.Windows.Forms.View.Details;
            // 
            // CablePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvCables);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CablePanel";
            this.Size = new System.Drawing.Size(627, 440);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SmartControls.SmartField tbSearch;
        private System.Windows.Forms.Label label1;
        private RecordListView lvCables;
    }
}
