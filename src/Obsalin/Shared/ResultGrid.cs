using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>
    /// The results grid: a row for each lead in Datas.
    /// </summary>
    public class ResultGrid : DataGridView
    {
        private List<Lead> datas = new List<Lead>();

        public List<Lead> Datas
        {
            get { return datas; }
            set { datas = value; Reload(); }
        }

        public void AddData(Lead lead)
        {
            datas.Add(lead);
            Reload();
        }

        private void Reload()
        {
            DataSource = null;
            DataSource = datas;
        }
    }
}
