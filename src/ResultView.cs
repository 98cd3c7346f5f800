/*
 * Keeps the collected leads in Datas and rebuilds the whole grid from that list on each redraw.
 * AddDatas and GetAllData redraw; AddData only appends, so its lead stays off the grid until the
 * next redraw.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The collected leads, in a grid.</summary>
    public class ResultView : UserControl
    {
        public List<Lead> Datas = new List<Lead>();

        private readonly DataGridView Grid = new DataGridView
        {
            Name = "Grid",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false
        };

        public ResultView()
        {
            foreach (var column in new[] { "Name", "Phone", "City", "Address", "State" })
            {
                Grid.Columns.Add(column, column);
            }
            Controls.Add(Grid);
        }

        /// <summary>Adds and shows each lead that Datas does not hold yet.</summary>
        public void AddDatas(List<Lead> leads)
        {
            foreach (var lead in leads)
            {
                // Lead does not override Equals, so Contains compares references: the same object
                // is skipped, while a second object with equal fields is added again.
                if (!Datas.Contains(lead)) Datas.Add(lead);
            }
            ShowDatas();
        }

        public void AddData(Lead lead)
        {
            // No duplicate check and no redraw happen here.
            Datas.Add(lead);
        }

        /// <summary>Shows every lead, the columns at the given widths.</summary>
        public void GetAllData(TabResult tab)
        {
            // The column names used as keys are the ones the constructor gave, so renaming one
            // there breaks these lookups.
            Grid.Columns["Name"].Width = tab.Name;
            Grid.Columns["Phone"].Width = tab.Phone;
            Grid.Columns["City"].Width = tab.City;
            Grid.Columns["Address"].Width = tab.Address;
            Grid.Columns["State"].Width = tab.State;
            ShowDatas();
        }

        private void ShowDatas()
        {
            // Clearing and adding every row again keeps the grid in the same order as Datas, at a
            // cost that grows with its length.
            Grid.Rows.Clear();
            foreach (var lead in Datas)
            {
                Grid.Rows.Add(lead.Name, lead.Phone, lead.City, lead.Address, lead.State);
            }
        }
    }
}
