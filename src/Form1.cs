/*
 * The main window. Each image opened with button1 becomes a Quadrado in listQ whose index is its
 * position in comboBox1, where index 0 is "Nenhum". pictureBox1 shows the selected entry's image,
 * and button2 opens Recorte_por_Stripes for it; when the dialog closes the image is shown again,
 * so an accepted cut appears here.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quadradolandius
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds one listQ entry per chosen file; comboBox1.Items.Add returns the new index, so
        /// GET_INDICE matches the entry's position in the combo box. The last one is selected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string arquivo in openFileDialog1.FileNames)
                {
                    int indice = comboBox1.Items.Add(Path.GetFileName(arquivo));
                    listQ.Add(new Quadrado(indice, new Bitmap(arquivo)));
                    comboBox1.SelectedIndex = indice;
                }
            }
        }

        /// <summary>
        /// The dialog reads the chosen entry from comboBox1 in its Load, which loads nothing for
        /// "Nenhum", so it is opened only for a real entry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex != 0)
            {
                new Recorte_por_Stripes(this).ShowDialog();
                mostrar_imagem();
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            mostrar_imagem();
        }

        /// <summary>
        /// Shows the image of the entry selected in comboBox1, or none for "Nenhum".
        /// </summary>
        private void mostrar_imagem()
        {
            Quadrado q = listQ.Find(x => x.GET_INDICE() == comboBox1.SelectedIndex);
            pictureBox1.Image = q == null ? null : q.GET_IMAGEM();
        }
    }
}
