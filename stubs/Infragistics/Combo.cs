// Stand-in for the control suite's combo (Infragistics.Win.UltraWinGrid.UltraCombo): a drop-down
// list over a DataTable that shows DisplayMember and whose Value is the chosen row's ValueMember.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        private readonly UltraGridLayout layout = new UltraGridLayout(null);
        private readonly List<DataRow> listRows = new List<DataRow>();
        private DataTable table;
        private string displayMember;
        private string valueMember;

        public UltraCombo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Raised on every change of Value, by the user or by code.</summary>
        public event EventHandler ValueChanged;

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        public DefaultableBoolean AllowNull { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool LimitToList { get; set; }
        public string NullText { get; set; }

        /// <summary>The DataTable listed; band 0 takes its columns.</summary>
        public new object DataSource
        {
            get { return table; }
            set
            {
                table = value as DataTable;
                layout.BindBand(table);
                FillList();
            }
        }

        public new string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; FillList(); }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; }
        }

        /// <summary>
        /// The chosen row's ValueMember value, null when none is chosen. Setting it chooses the row
        /// whose value equals it; null or no match clears the choice.
        /// </summary>
        public object Value
        {
            get
            {
                if (SelectedIndex < 0 || valueMember == null)
                {
                    return null;
                }
                return listRows[SelectedIndex][valueMember];
            }
            set
            {
                int index = -1;
                for (int i = 0; value != null && valueMember != null && i < listRows.Count; i++)
                {
                    if (object.Equals(listRows[i][valueMember], value))
                    {
                        index = i;
                        break;
                    }
                }
                SelectedIndex = index;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void FillList()
        {
            BeginUpdate();
            SelectedIndex = -1;
            Items.Clear();
            listRows.Clear();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        listRows.Add(row);
                        Items.Add(displayMember == null ? "" : Convert.ToString(row[displayMember]));
                    }
                }
            }
            EndUpdate();
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
