using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quadradolandius.Tests
{
    public class RecorteTests
    {
        static readonly Color Vermelho = Color.FromArgb(200, 0, 0);

        static T Campo<T>(object form, string nome)
        {
            return (T)form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        static void Evento(Control controle, string metodo, EventArgs e)
        {
            typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controle, new object[] { e });
        }

        /// A white image with a rectangle of the given colour.
        static Bitmap Imagem(int largura, int altura, Color cor, Rectangle retangulo)
        {
            Bitmap imagem = new Bitmap(largura, altura);
            using (Graphics g = Graphics.FromImage(imagem))
            {
                g.Clear(Color.White);
                g.FillRectangle(new SolidBrush(cor), retangulo);
            }
            return imagem;
        }

        /// A Form1 with one entry holding the image, selected in comboBox1.
        static Form1 Principal(Bitmap imagem)
        {
            Form1 form1 = new Form1();
            form1.comboBox1.Items.Add("teste.png");
            form1.listQ.Add(new Quadrado(1, imagem));
            form1.comboBox1.SelectedIndex = 1;
            return form1;
        }

        static Recorte_por_Stripes Dialogo(Form1 form1)
        {
            Recorte_por_Stripes dialogo = new Recorte_por_Stripes(form1);
            dialogo.Show();
            return dialogo;
        }

        /// Drags the mouse with the given brush over every pixel of the line from (x0, y0) to (x1, y1).
        static void Arrastar(Form dialogo, string pincel, int x0, int y0, int x1, int y1)
        {
            Campo<RadioButton>(dialogo, pincel).Checked = true;
            PictureBox pictureBox1 = Campo<PictureBox>(dialogo, "pictureBox1");
            int passos = Math.Max(Math.Abs(x1 - x0), Math.Abs(y1 - y0));
            Evento(pictureBox1, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
            for (int i = 0; i <= passos; i++)
            {
                int x = passos == 0 ? x0 : x0 + (x1 - x0) * i / passos;
                int y = passos == 0 ? y0 : y0 + (y1 - y0) * i / passos;
                Evento(pictureBox1, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            }
            Evento(pictureBox1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        }

        static void Clicar(Form form, string botao)
        {
            Campo<Button>(form, botao).PerformClick();
        }

        static Bitmap Mostrada(Form dialogo)
        {
            return (Bitmap)Campo<PictureBox>(dialogo, "pictureBox1").Image;
        }

        static bool Mantido(Bitmap recorte, Bitmap original, int x, int y)
        {
            return recorte.GetPixel(x, y).A != 0 && recorte.GetPixel(x, y) == original.GetPixel(x, y);
        }

        static bool Transparente(Bitmap recorte, int x, int y)
        {
            return recorte.GetPixel(x, y).A == 0;
        }

        [Fact]
        public void Aceitar_Recorte_poe_o_recorte_na_entrada_de_listQ()
        {
            Bitmap original = Imagem(20, 20, Vermelho, new Rectangle(5, 5, 10, 10));
            Form1 form1 = Principal(original);
            Recorte_por_Stripes dialogo = Dialogo(form1);
            Assert.Same(original, Mostrada(dialogo));

            Arrastar(dialogo, "stripes", 7, 7, 12, 12);
            Clicar(dialogo, "button2");
            Clicar(dialogo, "button1");

            Bitmap recorte = form1.listQ[0].GET_IMAGEM();
            Assert.NotSame(original, recorte);
            Assert.True(Mantido(recorte, original, 5, 5));
            Assert.True(Mantido(recorte, original, 14, 14));
            Assert.True(Transparente(recorte, 4, 10));
            Assert.True(Transparente(recorte, 15, 10));
            Assert.True(Transparente(recorte, 10, 4));
            Assert.True(Transparente(recorte, 19, 19));
            Assert.True(dialogo.IsDisposed);
            form1.Dispose();
        }

        [Fact]
        public void Maximo_e_Minimo_usa_so_as_cores_de_cada_stripe()
        {
            // Bands red | blue | magenta; no stroke on magenta.
            Bitmap original = Imagem(30, 10, Color.FromArgb(200, 0, 0), new Rectangle(0, 0, 10, 10));
            using (Graphics g = Graphics.FromImage(original))
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 200)), 10, 0, 10, 10);
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 0, 200)), 20, 0, 10, 10);
            }
            Form1 form1 = Principal(original);
            Recorte_por_Stripes dialogo = Dialogo(form1);
            Campo<RadioButton>(dialogo, "mm").Checked = true;

            Arrastar(dialogo, "stripes", 3, 2, 3, 7);
            Arrastar(dialogo, "stripes", 14, 2, 14, 7);
            Clicar(dialogo, "button2");

            Bitmap recorte = Mostrada(dialogo);
            Assert.True(Mantido(recorte, original, 0, 9));
            Assert.True(Mantido(recorte, original, 19, 0));
            Assert.True(Transparente(recorte, 20, 5));
            Assert.True(Transparente(recorte, 29, 9));
            dialogo.Close();
            form1.Dispose();
        }

        [Fact]
        public void Sem_Manter_Stripes_o_recorte_fica_com_o_resto_e_caneta_e_borracha_valem_na_hora()
        {
            // The red block touches the right edge; the white around it is what is kept.
            Bitmap original = Imagem(20, 12, Vermelho, new Rectangle(10, 3, 10, 6));
            Form1 form1 = Principal(original);
            Recorte_por_Stripes dialogo = Dialogo(form1);
            Campo<CheckBox>(dialogo, "checkBox1").Checked = false;

            Arrastar(dialogo, "stripes", 12, 5, 17, 5);
            Arrastar(dialogo, "borracha", 1, 1, 3, 1);
            Clicar(dialogo, "button2");

            Bitmap recorte = Mostrada(dialogo);
            Assert.True(Transparente(recorte, 10, 3));
            Assert.True(Transparente(recorte, 19, 8));
            Assert.True(Transparente(recorte, 2, 1));
            Assert.True(Mantido(recorte, original, 0, 0));
            Assert.True(Mantido(recorte, original, 19, 11));
            Assert.True(Mantido(recorte, original, 19, 2));
            Assert.True(Mantido(recorte, original, 0, 11));

            Arrastar(dialogo, "caneta", 14, 6, 14, 6);
            Clicar(dialogo, "button2");

            recorte = Mostrada(dialogo);
            Assert.True(Mantido(recorte, original, 14, 6));
            Assert.True(Transparente(recorte, 15, 6));
            Assert.True(Transparente(recorte, 2, 1));
            dialogo.Close();
            form1.Dispose();
        }

        [Fact]
        public void PrLinhas_e_PrColunas_preenchem_entre_o_primeiro_e_o_ultimo_pixel_mantido()
        {
            foreach (string botao in new[] { "button4", "button5" })
            {
                // A red ring around a white centre.
                Bitmap original = Imagem(20, 12, Vermelho, new Rectangle(4, 2, 12, 8));
                using (Graphics g = Graphics.FromImage(original))
                    g.FillRectangle(Brushes.White, 5, 3, 10, 6);
                Form1 form1 = Principal(original);
                Recorte_por_Stripes dialogo = Dialogo(form1);

                Arrastar(dialogo, "stripes", 6, 2, 13, 2);
                Clicar(dialogo, "button2");
                Assert.True(Transparente(Mostrada(dialogo), 9, 5));
                Clicar(dialogo, botao);

                Bitmap recorte = Mostrada(dialogo);
                Assert.True(Mantido(recorte, original, 9, 5));
                Assert.True(Mantido(recorte, original, 15, 9));
                Assert.True(Transparente(recorte, 0, 1));
                Assert.True(Transparente(recorte, 1, 0));
                Assert.True(Transparente(recorte, 17, 5));
                Assert.True(Transparente(recorte, 9, 10));
                dialogo.Close();
                form1.Dispose();
            }
        }
    }
}
