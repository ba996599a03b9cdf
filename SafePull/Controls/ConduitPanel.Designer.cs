namespace SafePull.Controls
{
    partial class ConduitPanel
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
            this.lvConduits = new SafePull.Controls.RecordListView();
            this.tbSearch = new SmartControls.SmartField();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvConduits
            // 
            this.lvConduits.AtLeastOneItemRequired = false;
            this.lvConduits.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this.lvConduits.ColumnSizes = null;
            this.lvConduits.EvenRowColor = System.Drawing.Color.Empty;
            this.lvConduits.FieldDescriptor = null;
            this.lvConduits.FullRowSelect = true;
            this.lvConduits.GridLines = true;
            this.lvConduits.HideSelection = false;
            this.lvConduits.InvalidColor = System.Drawing.Color.Empty;
            this.lvConduits.Location = new System.Drawing.Point(7, 33);
            this.lvConduits.MultiSelect = false;
            this.lvConduits.Name = "lvConduits";
            this.lvConduits.OddRowColor = System.Drawing.Color.LightGray;
            this.lvConduits.OwnerDraw = true;
            this.lvConduits.SelectionRequired = false;
            this.lvConduits.Size = new System.Drawing.Size(281, 241);
            lviSorter1.DataTypes = null;
            lviSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            lviSorter1.SortingColumn = 0;
            this.lvConduits.Sorter = lviSorter1;
            this.lvConduits.SortOnAdd = true;
            this.lvConduits.TabIndex = 0;
            this.lvConduits.ToolTipText = null;
            this.lvConduits.UniqueKeys = false;
            this.lvConduits.UseCompatibleStateImageBehavior = false;
            this.lvConduits.View = System.Windows.Forms.View.Details;
            // 
            // tbSearch
            // 
            this.tbSearch.Descriptor = null;
            this.tbSearch.InvalidColor = System.Drawing.Color.Empty;
            this.tbSearch.Location = new System.Drawing.Point(53, 6);
            this.tbSearch.MinLength = 0;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.RegexPattern = null;
            this.tbSearch.Required = false;
            this.tbSearch.Resizeable = false;
            this.tbSearch.Size = new System.Drawing.Size(235, 23);
            this.tbSearch.TabIndex = 6;
            this.tbSearch.ToolTipText = "Enter search text here.";
            this.tbSearch.XSizePercentage = 0D;
            this.tbSearch.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Search";
            // 
            // ConduitPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvConduits);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConduitPanel";
            this.Size = new System.Drawing.Size(295, 281);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RecordListView lvConduits;
        private SmartControls.SmartField tbSearch;
        private System.Windows.Forms.Label label1;
    }
}
