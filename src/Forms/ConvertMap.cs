/*
 * Shows an editable grid of index, key and value with a fixed number of rows, and converts between
 * its text cells and arrays of numeric key/value pairs. Callers run Initialize to build the rows,
 * load pairs with SetDisplayValues and read them back with GetDisplayValues, which parses, drops
 * incomplete rows and repeated keys and sorts by key. During editing, CellEnter shows the bare
 * number and remembers the old value, and CellValidated reformats numeric text or puts the old
 * value back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using CmnLib.Collections;

namespace Forms
{
    public class ConvertMap : UserControl
    {
        /// <summary>
        /// Returned by SearchDuplicateKey when no two non-empty keys match.
        /// </summary>
        public const int INDEX_NONE = -1;
        /// <summary>
        /// Number of rows Initialize creates; every row loop uses this rather than the grid's row
        /// count, so Initialize has to run before any of them.
        /// </summary>
        private const int ROW_COUNT = 11;
        /// <summary>
        /// Positions of the columns in the order InitializeComponent adds them.
        /// </summary>
        private const int COLUMN_INDEX = 0;
        private const int COLUMN_KEY = 1;
        private const int COLUMN_VALUE = 2;

        public string IndexHeader { get { return dgvConvertMap.Columns[COLUMN_INDEX].HeaderText; } set { dgvConvertMap.Columns[COLUMN_INDEX].HeaderText = value; } }
        public string KeyHeader { get { return dgvConvertMap.Columns[COLUMN_KEY].HeaderText; } set { dgvConvertMap.Columns[COLUMN_KEY].HeaderText = value; }  }
        public string ValueHeader { get { return dgvConvertMap.Columns[COLUMN_VALUE].HeaderText; } set { dgvConvertMap.Columns[COLUMN_VALUE].HeaderText = value; } }
        /// <summary>
        /// Formats are .NET numeric format strings applied whenever values are written, e.g. "F2"
        /// gives two decimals.
        /// </summary>
        public string KeyFormat { get { return dgvConvertMap.Columns[COLUMN_KEY].DefaultCellStyle.Format; } set { dgvConvertMap.Columns[COLUMN_KEY].DefaultCellStyle.Format = value; } }
        public string ValueFormat { get { return dgvConvertMap.Columns[COLUMN_VALUE].DefaultCellStyle.Format; } set { dgvConvertMap.Columns[COLUMN_VALUE].DefaultCellStyle.Format = value; } }

        /// <summary>
        /// Style and culture used by every parse here; NumberStyles.Number accepts sign, decimal
        /// point and group separators of the current culture.
        /// </summary>
        private NumberStyles _style = NumberStyles.Number;
        private CultureInfo _culture = CultureInfo.CurrentCulture;
        /// <summary>
        /// Cell value captured on entering a cell, put back by CellValidated when the edited text
        /// does not parse.
        /// </summary>
        private Object _previous;

        public ConvertMap()
        {
            InitializeComponent();

            // Index cells hold ints, shown without decimals.
            dgvConvertMap.Columns[COLUMN_INDEX].DefaultCellStyle.Format = "N0";

            dgvConvertMap.CellEnter += new DataGridViewCellEventHandler(dgvConvertMap_CellEnter);
            dgvConvertMap.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvConvertMap_CellBeginEdit);
            dgvConvertMap.CellValidating += new DataGridViewCellValidatingEventHandler(dgvConvertMap_CellValidating);
            dgvConvertMap.CellValidated += new DataGridViewCellEventHandler(dgvConvertMap_CellValidated);
        }

        /// <summary>
        /// Saves the cell's value before touching it, then replaces formatted numeric text with the
        /// plain number for editing, e.g. "1.50" becomes "1.5"; empty or non-numeric text is left
        /// as is.
        /// </summary>
        void dgvConvertMap_CellEnter(object sender, DataGridViewCellEventArgs e) {
            object cell = ((DataGridView)sender).CurrentCell.Value;
            _previous = cell;
            double num;
            if( cell is string && ((string)cell).Length > 0 && double.TryParse(cell.ToString(), _style, _culture, out num)) ((DataGridView)sender).CurrentCell.Value = num.ToString();
            // Entering edit mode at once with all text selected lets typing replace the value.
            dgvConvertMap.BeginEdit(true);
        }

        void dgvConvertMap_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
        }

        void dgvConvertMap_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
        }

        /// <summary>
        /// Runs after the grid accepts the edit: numeric text is rewritten with the column's
        /// format, and text that does not parse reverts to the value saved in CellEnter, e.g.
        /// typing "abc" over "1.50" restores "1.50".
        /// </summary>
        void dgvConvertMap_CellValidated(object sender, DataGridViewCellEventArgs e) {
            object cell = ((DataGridView)sender).CurrentCell.Value;
            if (cell is string) {
                // Empty text is kept, so a cell can be cleared.
                if (((string)cell).Length <= 0) return;
                double num;
                if (double.TryParse(cell.ToString(), _style, _culture, out num)) {
                    // Using the column's own format keeps edited cells consistent with those
                    // written by SetDisplayValues.
                    string fmt = ((DataGridView)sender).Columns[e.ColumnIndex].DefaultCellStyle.Format;
                    ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value = num.ToString(fmt);
                }
                else {
                    ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _previous;
                }
            }
        }

        /// <summary>
        /// Builds the rows and styles; the constructor adds no rows, so this has to be called
        /// before the other public methods. Rows are cleared first, so calling it again discards
        /// all entered keys and values.
        /// </summary>
        public void Initialize()
        {
            dgvConvertMap.AllowUserToAddRows = false;

            dgvConvertMap.Columns[COLUMN_INDEX].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConvertMap.Columns[COLUMN_KEY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConvertMap.Columns[COLUMN_VALUE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConvertMap.Columns[COLUMN_INDEX].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConvertMap.Columns[COLUMN_KEY].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvConvertMap.Columns[COLUMN_VALUE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvConvertMap.Rows.Clear();
            dgvConvertMap.Rows.Add(ROW_COUNT);
            for (int i = 0; i < ROW_COUNT; ++i){
                // Index cells get 0 to ROW_COUNT - 1; the designer makes this column read-only.
                dgvConvertMap.Rows[i].Cells[COLUMN_INDEX].Value = i;
            }
        }


        /// <summary>
        /// Indexes outside 0 to ROW_COUNT - 1 are ignored; any pending edit is committed before the
        /// key cell is selected.
        /// </summary>
        public void SelectKey(int index) {
            if (index < 0 || index >= ROW_COUNT) return;
            dgvConvertMap.EndEdit();
            dgvConvertMap.ClearSelection();
            dgvConvertMap.Rows[index].Cells[COLUMN_KEY].Selected = true;
        }
        /// <summary>
        /// Compares key cells as text, not as numbers, skipping null and empty ones, and returns
        /// the later row of the first matching pair, e.g. equal keys in rows 2, 5 and 7 give 5.
        /// </summary>
        public int SearchDuplicateKey()
        {
            int ret = INDEX_NONE;
            // The outer loop stops one row early because the inner loop starts at i + 1.
            for (int i = 0; i < ROW_COUNT - 1; ++i) {
                if (dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value == null) continue;
                var s1 = (string)dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value;
                if (s1.Length <= 0) continue;
                for (int j = i + 1; j < ROW_COUNT; ++j) {
                    if (dgvConvertMap.Rows[j].Cells[COLUMN_KEY].Value == null) continue;
                    var s2 = (string)dgvConvertMap.Rows[j].Cells[COLUMN_KEY].Value;
                    if (s2.Length <= 0) continue;
                    if (s1 == s2)
                    {
                        ret = j;
                        break;
                    }
                }
                if (ret != INDEX_NONE) break;
            }
            return ret;
        }

        /// <summary>
        /// Writes pair i into row i using the column formats; values needs at most ROW_COUNT
        /// entries, and rows past its length keep their earlier contents.
        /// </summary>
        public void SetDisplayValues(KeyValuePair<ushort, double>[] values) {
            var keyFormat = dgvConvertMap.Columns[COLUMN_KEY].DefaultCellStyle.Format;
            var valueFormat = dgvConvertMap.Columns[COLUMN_VALUE].DefaultCellStyle.Format;
            for (int i = 0; i < values.Length; ++i)
            {
                var key = values[i].Key.ToString(keyFormat);
                var val = values[i].Value.ToString(valueFormat);
                dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value = key;
                dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value = val;
            }
        }

        public void SetDisplayValues(KeyValuePair<double, double>[] values) {
            var keyFormat = dgvConvertMap.Columns[COLUMN_KEY].DefaultCellStyle.Format;
            var valueFormat = dgvConvertMap.Columns[COLUMN_VALUE].DefaultCellStyle.Format;
            for (int i = 0; i < values.Length; ++i)
            {
                var key = values[i].Key.ToString(keyFormat);
                var val = values[i].Value.ToString(valueFormat);
                dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value = key;
                dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value = val;
            }
        }

        /// <summary>
        /// Keeps a row only when both cells hold text and the key parses; a later row reusing a key
        /// already taken is skipped, so the first one wins. The result is sorted by key, e.g. keys
        /// 5, 1, 5 give pairs for 1 and 5 in that order.
        /// </summary>
        public void GetDisplayValues(out KeyValuePair<ushort, double>[] values) {
            var dictionary = new HashList<ushort, KeyValuePair<ushort, double>>();
            for (int i = 0; i < ROW_COUNT; ++i) {
                if (dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value == null || dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value == null) continue;
                    // MaxValue serves as the "no key" and "no value" marker, so a row whose key
                    // parses to 65535 is dropped like an unparsable one.
                    var key = ushort.MaxValue;
                    var val = double.MaxValue;
                    if (dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value is string){
                        string text = (string)dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value; 
                        if (text.Length > 0)
                        {
                            if (!ushort.TryParse(text, _style, _culture, out key)) key = ushort.MaxValue;
                        }
                    }

                    if (key != ushort.MaxValue 
                        && !dictionary.ContainsKey(key))
                    {
                        val = double.MaxValue;

                        if (dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value is string){
                            string text = (string)dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value;
                            if (text.Length > 0)
                            {
                                double.TryParse(text, _style, _culture, out val);
                            }
                        }

                        // An empty or non-string value cell leaves val at the marker, so the row
                        // is left out.
                        if(val != double.MaxValue) dictionary.Add(key, new KeyValuePair<ushort, double>(key, val));
                    }
            }
            // Sorting orders the keys ascending; ToArray then copies the pairs in that order.
            dictionary.Sort();
            values = dictionary.ToArray();
        }
        /// <summary>
        /// Same rules as the ushort overload, with double.MaxValue as the key marker.
        /// </summary>
        public void GetDisplayValues(out KeyValuePair<double, double>[] values)
        {
            var dictionary = new HashList<double, KeyValuePair<double, double>>();
            for (int i = 0; i < ROW_COUNT; ++i)
            {
                if (dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value == null || dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value == null) continue;
                var key = double.MaxValue;
                var val = double.MaxValue;
                if (dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value is string)
                {
                    string text = (string)dgvConvertMap.Rows[i].Cells[COLUMN_KEY].Value;
                    if (text.Length > 0)
                    {
                        double.TryParse(text, _style, _culture, out key);
                    }
                }

                if (key != double.MaxValue
                    && !dictionary.ContainsKey(key))
                {
                    val = double.MaxValue;

                    if (dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value is string)
                    {
                        string text = (string)dgvConvertMap.Rows[i].Cells[COLUMN_VALUE].Value;
                        if (text.Length > 0)
                        {
                            double.TryParse(text, _style, _culture, out val);
                        }
                    }

                    if (val != double.MaxValue) dictionary.Add(key, new KeyValuePair<double, double>(key, val));
                }
            }
            dictionary.Sort();
            values = dictionary.ToArray();
        }

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid's columns are ColIndex, ColKey and ColValue in that order, matching the COLUMN_
        /// constants.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvConvertMap;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the component container; base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvConvertMap = new System.Windows.Forms.DataGridView();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.ColIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConvertMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvConvertMap
            // 
            this.dgvConvertMap.AllowUserToAddRows = false;
            this.dgvConvertMap.AllowUserToDeleteRows = false;
            this.dgvConvertMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvConvertMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConvertMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIndex,
            this.ColKey,
            this.ColValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConvertMap.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvConvertMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConvertMap.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dgvConvertMap.Location = new System.Drawing.Point(0, 0);
            this.dgvConvertMap.Name = "dgvConvertMap";
            this.dgvConvertMap.RowHeadersVisible = false;
            this.dgvConvertMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvConvertMap.RowTemplate.Height = 26;
            this.dgvConvertMap.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConvertMap.Size = new System.Drawing.Size(368, 400);
            this.dgvConvertMap.TabIndex = 0;
            // 
            // pnlControl
            // 
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlControl.Location = new System.Drawing.Point(368, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(32, 400);
            this.pnlControl.TabIndex = 1;
            // 
            // ColIndex
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.ColIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColIndex.Frozen = true;
            this.ColIndex.HeaderText = "Index";
            this.ColIndex.MaxInputLength = 6;
            this.ColIndex.Name = "ColIndex";
            this.ColIndex.ReadOnly = true;
            this.ColIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColIndex.Width = 96;
            // 
            // ColKey
            // 
            this.ColKey.HeaderText = "Key";
            this.ColKey.MaxInputLength = 10;
            this.ColKey.Name = "ColKey";
            this.ColKey.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColKey.Width = 128;
            // 
            // ColValue
            // 
            this.ColValue.HeaderText = "Value";
            this.ColValue.MaxInputLength = 10;
            this.ColValue.Name = "ColValue";
            this.ColValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColValue.Width = 128;
            // 
            // ConvertMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvConvertMap);
            this.Controls.Add(this.pnlControl);
            this.Name = "ConvertMap";
            this.Size = new System.Drawing.Size(400, 400);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConvertMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
