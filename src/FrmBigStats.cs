using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValvoTo
{
    /// <summary>
    /// Affiche en grand le graphique cliqué. Le graphique est déplacé dans cette fenêtre
    /// (il quitte sa fenêtre d'origine, que l'appelant ferme ensuite).
    /// </summary>
    public partial class FrmBigStats : Form
    {
        public FrmBigStats(Chart chart)
        {
            InitializeComponent();

            chart.Dock = DockStyle.Fill;
            this.Controls.Add(chart);
        }
    }
}
