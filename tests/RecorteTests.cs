/*
 * xUnit tests that drive Form1 and Recorte_por_Stripes the way a user would, reaching their
 * private controls by reflection. Each test builds a small image with known coloured areas, paints
 * strokes onto the dialog's picture box as simulated mouse drags, presses buttons, and then checks
 * single pixels of the displayed result: either they match the source image exactly or they have
 * alpha 0. Calls that block in a modal loop (Main, ShowDialog, the file dialog) are handled by a
 * timer armed just before the call, which finds the new window and acts on it from inside that
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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

        /// <summary>
        /// Finds an instance field by name, whether public or private, and casts its value; a
        /// misspelt name makes GetField return null, so the call fails with a
        /// NullReferenceException rather than returning a default.
        /// </summary>
        static T Campo<T>(object form, string nome)
        {
            return (T)form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        static void Evento(Control controle, string metodo, EventArgs e)
        {
            // The protected On* methods of Control raise the matching event, so handlers run
            // without real input or a visible cursor.
            typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controle, new object[] { e });
        }

        // A white image with a rectangle of the given colour.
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

        // A Form1 with one entry holding the image, selected in comboBox1.
        static Form1 Principal(Bitmap imagem)
        {
            Form1 form1 = new Form1();
            form1.comboBox1.Items.Add("teste.png");
            // Index 1 is the combo position right after "Nenhum", which is what mostrar_imagem and
            // the dialog match against; setting SelectedIndex afterwards raises
            // SelectedIndexChanged on an entry that already exists.
            form1.listQ.Add(new Quadrado(1, imagem));
            form1.comboBox1.SelectedIndex = 1;
            return form1;
        }

        // The dialog, shown for a Form1 made by Principal.
        static Recorte_por_Stripes Dialogo(Bitmap imagem)
        {
            // Show, unlike ShowDialog, returns at once, so the test can keep driving the dialog;
            // Show also raises Load, where the dialog reads the entry selected in the Form1 built
            // by Principal.
            Recorte_por_Stripes dialogo = new Recorte_por_Stripes(Principal(imagem));
            dialogo.Show();
            return dialogo;
        }

        // Drags the mouse with the given brush over every pixel of the line from (x0, y0) to (x1, y1).
        static void Arrastar(Form dialogo, string pincel, int x0, int y0, int x1, int y1)
        {
            Campo<RadioButton>(dialogo, pincel).Checked = true;
            PictureBox pictureBox1 = Campo<PictureBox>(dialogo, "pictureBox1");
            // Uses one step per pixel along the longer axis, with integer interpolation; for
            // example, (3, 2) to (3, 7) gives passos = 5 and moves at y = 2 through 7, while a
            // single point gives passos = 0 and one move. The tests treat these coordinates as
            // image pixels, and one test checks that the box is the same size as the image.
            int passos = Math.Max(Math.Abs(x1 - x0), Math.Abs(y1 - y0));
            // MouseDown comes first and MouseUp last, with every move in between carrying the left
            // button, so each move counts as part of the drag.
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

        static IEnumerable<Control> Todos(Control controle)
        {
            // Depth-first, listing each control before its own descendants, so controls nested
            // inside panels or other containers are reached.
            return controle.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));
        }

        // Runs acao on the first shown form that fits, from a timer that ticks inside modal loops.
        static Timer AoAbrir(Func<Form, bool> procura, Action<Form> acao)
        {
            // A Windows Forms timer ticks through the message queue, so it also fires while
            // Application.Run or ShowDialog is pumping messages on the test thread; disposing the
            // returned timer at the end of a using stops it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && procura(f));
                if (form != null)
                {
                    // Stopped before acao runs, so that messages pumped inside acao (DoEvents, or
                    // clicks that open or close windows) cannot trigger a second run.
                    timer.Stop();
                    acao(form);
                }
            };
            timer.Start();
            return timer;
        }

        static Bitmap Mostrada(Form dialogo)
        {
            return (Bitmap)Campo<PictureBox>(dialogo, "pictureBox1").Image;
        }

        static bool Mantido(Bitmap recorte, Bitmap original, int x, int y)
        {
            // Requires an exact ARGB match with the source pixel at the same position.
            return recorte.GetPixel(x, y) == original.GetPixel(x, y);
        }

        static bool Transparente(Bitmap recorte, int x, int y)
        {
            return recorte.GetPixel(x, y).A == 0;
        }

        [Fact]
        public void Maximo_e_Minimo_usa_so_as_cores_de_cada_stripe()
        {
            // Bands red | blue | magenta; no stroke on magenta.
            Bitmap original = Imagem(30, 10, Color.FromArgb(200, 0, 0), new Rectangle(0, 0, 10, 10));
            // Three 10-pixel bands: red at x 0–9, blue at x 10–19 and magenta at x 20–29, each the
            // full 10 pixels high.
            using (Graphics g = Graphics.FromImage(original))
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 200)), 10, 0, 10, 10);
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 0, 200)), 20, 0, 10, 10);
            }
            Recorte_por_Stripes dialogo = Dialogo(original);
            Campo<RadioButton>(dialogo, "mm").Checked = true;

            Arrastar(dialogo, "stripes", 3, 2, 3, 7);
            Arrastar(dialogo, "stripes", 14, 2, 14, 7);
            Clicar(dialogo, "button2");

            Bitmap recorte = Mostrada(dialogo);
            // (0, 9) and (19, 0) lie outside the stroked rows 2–7, so every pixel of the two
            // stroked bands is expected to be kept, not only the pixels under the strokes, while
            // the unstroked magenta band is cleared.
            Assert.True(Mantido(recorte, original, 0, 9));
            Assert.True(Mantido(recorte, original, 19, 0));
            Assert.True(Transparente(recorte, 20, 5));
            Assert.True(Transparente(recorte, 29, 9));
            dialogo.Close();
        }

        [Fact]
        public void Sem_Manter_Stripes_o_recorte_fica_com_o_resto_e_caneta_e_borracha_valem_na_hora()
        {
            // The red block touches the right edge; the white around it is what is kept.
            Bitmap original = Imagem(20, 12, Vermelho, new Rectangle(10, 3, 10, 6));
            Recorte_por_Stripes dialogo = Dialogo(original);
            // With checkBox1 cleared, the assertions expect the marked red block to be removed and
            // the white around it to be kept.
            Campo<CheckBox>(dialogo, "checkBox1").Checked = false;

            Arrastar(dialogo, "stripes", 12, 5, 17, 5);
            Arrastar(dialogo, "borracha", 1, 1, 3, 1);
            Clicar(dialogo, "button2");

            Bitmap recorte = Mostrada(dialogo);
            // The red block's corners are cleared, and so is (2, 1) under the eraser; the white
            // pixels, including (19, 2) just above the block, keep their values.
            Assert.True(Transparente(recorte, 10, 3));
            Assert.True(Transparente(recorte, 19, 8));
            Assert.True(Transparente(recorte, 2, 1));
            Assert.True(Mantido(recorte, original, 0, 0));
            Assert.True(Mantido(recorte, original, 19, 11));
            Assert.True(Mantido(recorte, original, 19, 2));
            Assert.True(Mantido(recorte, original, 0, 11));

            // A zero-length drag marks the single pixel (14, 6). After the second cut that pixel
            // is restored but its neighbour is not, and the earlier erasure at (2, 1) still holds.
            Arrastar(dialogo, "caneta", 14, 6, 14, 6);
            Clicar(dialogo, "button2");

            recorte = Mostrada(dialogo);
            Assert.True(Mantido(recorte, original, 14, 6));
            Assert.True(Transparente(recorte, 15, 6));
            Assert.True(Transparente(recorte, 2, 1));
            dialogo.Close();
        }

        [Fact]
        public void PrLinhas_e_PrColunas_preenchem_entre_o_primeiro_e_o_ultimo_pixel_mantido()
        {
            // Each button gets a new image and a new dialog, so the second pass does not start
            // from the first pass's result.
            foreach (string botao in new[] { "button4", "button5" })
            {
                // A red ring around a white centre.
                Bitmap original = Imagem(20, 12, Vermelho, new Rectangle(4, 2, 12, 8));
                using (Graphics g = Graphics.FromImage(original))
                    g.FillRectangle(Brushes.White, 5, 3, 10, 6);
                Recorte_por_Stripes dialogo = Dialogo(original);

                Arrastar(dialogo, "stripes", 6, 2, 13, 2);
                Clicar(dialogo, "button2");
                // After the cut alone, the white centre, which has no red colour, is cleared; only
                // after button4 or button5 does (9, 5), which sits between kept ring pixels on
                // both its row and its column, come back, while pixels outside the ring stay
                // transparent.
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
            }
        }

        [Fact]
        public void Main_abre_Form1_com_Nenhum_e_sem_entradas()
        {
            Form1 aberto = null;
            // Program and Main are not public, hence the non-public static lookup; Application.Run
            // blocks until the timer closes the form, and the fields of the closed form can still
            // be read.
            using (AoAbrir(f => f is Form1, f => { aberto = (Form1)f; f.Close(); }))
                typeof(Form1).Assembly.GetType("Quadradolandius.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal(new object[] { "Nenhum" }, aberto.comboBox1.Items.Cast<object>());
            Assert.Equal(0, aberto.comboBox1.SelectedIndex);
            Assert.Empty(aberto.listQ);
        }

        [Fact]
        public void Abrir_Imagem_adiciona_uma_entrada_por_arquivo_e_mostra_a_selecionada()
        {
            // A fresh folder named by a Guid, so the file dialog lists exactly the two files saved
            // into it.
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            new Bitmap(5, 4).Save(Path.Combine(pasta, "a.png"));
            new Bitmap(6, 3).Save(Path.Combine(pasta, "b.png"));
            Form1 form1 = new Form1();
            form1.Show();
            Campo<OpenFileDialog>(form1, "openFileDialog1").InitialDirectory = pasta;

            // The file dialog, once it lists the folder: both names typed in its file name box,
            // then "Open".
            using (AoAbrir(f => Todos(f).OfType<ListView>().Any(v => v.Items.Count == 2), f =>
            {
                Todos(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = "\"a.png\" \"b.png\"";
                Application.DoEvents();
                ((Button)f.AcceptButton).PerformClick();
            }))
                Clicar(form1, "button1");

            Assert.Equal(new object[] { "Nenhum", "a.png", "b.png" }, form1.comboBox1.Items.Cast<object>());
            // Item indices 1 and 2 follow "Nenhum"; the 6 × 3 size shows that the second entry was
            // loaded from b.png.
            Assert.Equal(new[] { 1, 2 }, form1.listQ.Select(q => q.GET_INDICE()));
            Assert.Equal(new Size(6, 3), form1.listQ[1].GET_IMAGEM().Size);
            Assert.Equal(2, form1.comboBox1.SelectedIndex);
            PictureBox pictureBox1 = Campo<PictureBox>(form1, "pictureBox1");
            // The box holds the entry's own Bitmap object, not a copy, and selecting "Nenhum"
            // clears it.
            Assert.Same(form1.listQ[1].GET_IMAGEM(), pictureBox1.Image);
            form1.comboBox1.SelectedIndex = 0;
            Assert.Null(pictureBox1.Image);
            form1.Dispose();
        }

        [Fact]
        public void Recorte_por_Stripes_abre_so_para_uma_entrada_e_o_recorte_aceito_volta_a_listQ_e_a_Form1()
        {
            Bitmap original = Imagem(20, 20, Vermelho, new Rectangle(5, 5, 10, 10));
            Form1 form1 = Principal(original);
            form1.Show();
            bool aberto = false;
            // With "Nenhum" selected, button2 must not open the dialog; the timer would close any
            // dialog it did open, and aberto records whether that happened.
            form1.comboBox1.SelectedIndex = 0;
            using (AoAbrir(f => f is Recorte_por_Stripes, f => { aberto = true; f.Close(); }))
                Clicar(form1, "button2");
            Assert.False(aberto);

            form1.comboBox1.SelectedIndex = 1;
            Bitmap mostrada = null;
            Size tamanho = Size.Empty;
            using (AoAbrir(f => f is Recorte_por_Stripes, f =>
            {
                mostrada = Mostrada(f);
                tamanho = Campo<PictureBox>(f, "pictureBox1").Size;
                // The diagonal runs through six red pixels; button2 makes the cut, and button1 is
                // expected to close the dialog and hand the cut back, since ShowDialog returns
                // afterwards.
                Arrastar(f, "stripes", 7, 7, 12, 12);
                Clicar(f, "button2");
                Clicar(f, "button1");
            }))
                Clicar(form1, "button2");

            // The dialog first shows the entry's own bitmap at full size. Afterwards listQ[0], the
            // only entry, holds a new bitmap that Form1 also displays, with the red square kept
            // and its white surroundings cleared.
            Assert.Same(original, mostrada);
            Assert.Equal(original.Size, tamanho);
            Bitmap recorte = form1.listQ[0].GET_IMAGEM();
            Assert.NotSame(original, recorte);
            Assert.Same(recorte, Campo<PictureBox>(form1, "pictureBox1").Image);
            Assert.True(Mantido(recorte, original, 5, 5));
            Assert.True(Mantido(recorte, original, 14, 14));
            Assert.True(Transparente(recorte, 4, 10));
            Assert.True(Transparente(recorte, 15, 10));
            Assert.True(Transparente(recorte, 10, 4));
            Assert.True(Transparente(recorte, 19, 19));
            form1.Dispose();
        }

        [Fact]
        public void Pinceis_marcam_stripes_caneta_e_borracha_so_dentro_da_imagem()
        {
            Bitmap original = Imagem(20, 20, Vermelho, new Rectangle(5, 5, 10, 10));
            Recorte_por_Stripes dialogo = Dialogo(original);

            // Both strokes lie outside the 20 × 20 image (x = 20 is already past the last column),
            // yet label1 and label2 still show the last mouse position, 23 and 22; the cut that
            // follows marks nothing, so even the red centre is cleared.
            Arrastar(dialogo, "stripes", -4, 10, -1, 10);
            Arrastar(dialogo, "caneta", 20, 10, 23, 22);
            Assert.Equal("23", Campo<Label>(dialogo, "label1").Text);
            Assert.Equal("22", Campo<Label>(dialogo, "label2").Text);
            Clicar(dialogo, "button2");
            Assert.True(Transparente(Mostrada(dialogo), 10, 10));

            Arrastar(dialogo, "stripes", 7, 7, 12, 12);
            Arrastar(dialogo, "caneta", 1, 2, 3, 2);
            // MouseEnter is raised between strokes; the assertions show that the stripe and pen
            // marks made before it are still used by the next cut.
            Evento(Campo<PictureBox>(dialogo, "pictureBox1"), "OnMouseEnter", EventArgs.Empty);
            Clicar(dialogo, "button2");
            Arrastar(dialogo, "borracha", 8, 10, 11, 10);
            Clicar(dialogo, "button2");

            Bitmap recorte = Mostrada(dialogo);
            Assert.True(Mantido(recorte, original, 5, 14));
            Assert.True(Mantido(recorte, original, 2, 2));
            Assert.True(Transparente(recorte, 2, 3));
            // After a second cut the erased pixel (9, 10) is transparent, while (9, 11) just below
            // it keeps its red.
            Assert.True(Transparente(recorte, 9, 10));
            Assert.True(Mantido(recorte, original, 9, 11));
            dialogo.Close();
        }

        [Fact]
        public void Media_aceita_a_media_da_stripe_mais_ou_menos_a_margem()
        {
            // Bands of R = 90, 110 and 111; the stroke covers two pixels of each of the first two,
            // so its mean R is 100.
            Bitmap original = Imagem(7, 4, Color.FromArgb(90, 100, 100), new Rectangle(0, 0, 3, 4));
            using (Graphics g = Graphics.FromImage(original))
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(110, 100, 100)), 3, 0, 2, 4);
                g.FillRectangle(new SolidBrush(Color.FromArgb(111, 100, 100)), 5, 0, 2, 4);
            }
            Recorte_por_Stripes dialogo = Dialogo(original);
            Campo<NumericUpDown>(dialogo, "r").Value = 10;

            Arrastar(dialogo, "stripes", 1, 1, 4, 1);
            Clicar(dialogo, "button2");

            Bitmap recorte = Mostrada(dialogo);
            Assert.True(Mantido(recorte, original, 0, 3));
            Assert.True(Mantido(recorte, original, 4, 3));
            Assert.True(Transparente(recorte, 5, 1));
            Assert.True(Transparente(recorte, 6, 3));
            dialogo.Close();
        }

        [Fact]
        public void Recomecar_Recorte_mostra_o_original_e_esquece_as_stripes()
        {
            Bitmap original = Imagem(20, 20, Vermelho, new Rectangle(5, 5, 10, 10));
            Recorte_por_Stripes dialogo = Dialogo(original);
            Arrastar(dialogo, "stripes", 7, 7, 12, 12);
            Clicar(dialogo, "button2");
            Assert.True(Mantido(Mostrada(dialogo), original, 10, 10));

            // button3 brings back the very same source bitmap, and the next cut with no new
            // strokes clears the square, so earlier stripes are no longer in effect.
            Clicar(dialogo, "button3");
            Assert.Same(original, Mostrada(dialogo));
            Clicar(dialogo, "button2");
            Assert.True(Transparente(Mostrada(dialogo), 10, 10));
            dialogo.Close();
        }

        [Fact]
        public void Fundo_Vermelho_margens_e_preenchimentos_seguem_as_opcoes()
        {
            Recorte_por_Stripes dialogo = Dialogo(Imagem(20, 20, Vermelho, new Rectangle(5, 5, 10, 10)));
            Panel panel1 = Campo<Panel>(dialogo, "panel1");
            // The colour is saved so the test can check that clearing checkBox2 restores it
            // instead of setting some fixed colour.
            Color cor = panel1.BackColor;
            CheckBox checkBox2 = Campo<CheckBox>(dialogo, "checkBox2");
            checkBox2.Checked = true;
            Assert.Equal(Color.Red, panel1.BackColor);
            checkBox2.Checked = false;
            Assert.Equal(cor, panel1.BackColor);

            string[] margens = { "r", "g", "b" };
            Campo<RadioButton>(dialogo, "mm").Checked = true;
            Assert.All(margens, m => Assert.False(Campo<NumericUpDown>(dialogo, m).Enabled));
            Campo<RadioButton>(dialogo, "media").Checked = true;
            Assert.All(margens, m => Assert.True(Campo<NumericUpDown>(dialogo, m).Enabled));

            // The assertions expect both fill buttons to be unavailable while checkBox1 is
            // cleared.
            Campo<CheckBox>(dialogo, "checkBox1").Checked = false;
            Assert.False(Campo<Button>(dialogo, "button4").Enabled);
            Assert.False(Campo<Button>(dialogo, "button5").Enabled);
            dialogo.Close();
        }
    }
}
