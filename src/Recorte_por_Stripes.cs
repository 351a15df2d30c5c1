/*
 * Loads the image of the item selected in Form1, lets the user mark pixels with the mouse, grows a
 * colour-matched region from those marks and hands the cut image back. All steps share the int
 * grid `array`, indexed [column, row] with one cell per pixel, whose codes are 0 unmarked, 1
 * stripe stroke, 2 stroke pixel already sampled, 3 inside the cut, 5 pen and 6 eraser. The mouse
 * handlers write 1, 5 or 6. button2_Click_1 turns strokes into code 3 regions, button4_Click and
 * button5_Click fill rows or columns, and realiza_recorte copies pixels into `recorte`. The
 * parallel lists list_colunas/list_linhas serve as the queue for every region growth, and the
 * colour-bound fields carry the sampled range from the sampling pass to the growth pass.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Quadradolandius
{
    public partial class Recorte_por_Stripes : Form
    {
        /// <summary>
        /// Keeps the calling Form1 so that Load and button1_Click can find the chosen item through
        /// its comboBox1 and listQ.
        /// </summary>
        public Recorte_por_Stripes(Form1 frm1)
        {
            InitializeComponent();
            instanciaDoForm1 = frm1;
        }
        /// <summary>
        /// Loads the listQ entry whose GET_INDICE equals the combo box index. When the index is 0
        /// nothing is loaded: aux and recorte keep their 100x100 blank bitmaps and array is never
        /// created.
        /// </summary>
        private void Recorte_por_Stripes_Load(object sender, EventArgs e)
        {
            if (instanciaDoForm1.comboBox1.SelectedIndex != 0)
            {
                // Saves the panel's own colour so that the red-background option can later restore
                // it.
                c = panel1.BackColor;
                instanciaDoForm1.listQ.ForEach(
                    q =>
                    {
                        if (q.GET_INDICE() == instanciaDoForm1.comboBox1.SelectedIndex)
                        {
                            aux = q.GET_IMAGEM();
                            // A new Bitmap of this size starts fully transparent, so any pixel
                            // that realiza_recorte never copies stays transparent in the result.
                            recorte = new Bitmap(aux.Width, aux.Height);
                            // The picture box is sized to the image, so mouse coordinates map one
                            // to one onto pixel coordinates and array indices.
                            pictureBox1.Width = aux.Width;
                            pictureBox1.Height = aux.Height;
                            // One cell per pixel, all 0 at the start, so nothing counts as marked.
                            array = new int[aux.Width, aux.Height];
                            pictureBox1.Image = aux;
                        }
                    });
            }
        }

        /// <summary>
        /// While the button is held, each move event draws a 2x2 dot with CreateGraphics and
        /// records a code in array for the pixel under the cursor. The dot lives only on screen and
        /// is lost when the control repaints, which is why MouseEnter redraws the marks. The three
        /// brushes are radio buttons in the same panel, so only one of the three branches runs.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (shouldPaint == true)//enquanto o mouse esta se movendo, ele pinta a imagem e marca array[x,y]
            {
                Graphics grafico = pictureBox1.CreateGraphics();
                if (stripes.Checked)
                {
                    grafico.FillEllipse(Brushes.Red, e.X, e.Y, 2, 2);
                    // The drag can leave the box and still report coordinates. For example, on a
                    // 384-pixel-wide box, X = 384 or X = -3 would index outside array, so only
                    // in-range positions are recorded, while the dot is still drawn.
                    if (e.X > (pictureBox1.Width - 1) || e.Y > (pictureBox1.Height - 1) || e.X < 0 || e.Y < 0)//como a stripes funciona somente dentro da imagem, a margem da mesma por fora nao deve funcionar
                    { }
                    else { array[e.X, e.Y] = 1; }
                }
                if (caneta.Checked)
                {
                    grafico.FillEllipse(Brushes.Blue, e.X, e.Y, 2, 2);
                    // A pen mark forces the pixel into the cut when realiza_recorte runs.
                    if (e.X > (pictureBox1.Width - 1) || e.Y > (pictureBox1.Height - 1) || e.X < 0 || e.Y < 0)//como a stripes funciona somente dentro da imagem, a margem da mesma por fora nao deve funcionar
                    { }
                    else { array[e.X, e.Y] = 5; }
                }
                if (borracha.Checked)
                {
                    grafico.FillEllipse(Brushes.White, e.X, e.Y, 2, 2);
                    // An eraser mark takes the pixel out of the cut when realiza_recorte runs.
                    if (e.X > (pictureBox1.Width - 1) || e.Y > (pictureBox1.Height - 1) || e.X < 0 || e.Y < 0)//como a stripes funciona somente dentro da imagem, a margem da mesma por fora nao deve funcionar
                    { }
                    else { array[e.X, e.Y] = 6; }
                }

                grafico.Dispose();
            }
            // The coordinate labels update on every move, whether or not painting is active.
            label1.Text = Convert.ToString(e.X);
            label2.Text = Convert.ToString(e.Y);
        }

        /// <summary>
        /// Painting runs only between a press and a release over the picture box.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            shouldPaint = true;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            shouldPaint = false;
        }

        /// <summary>
        /// Repaints the stripe, pen and eraser marks stored in array, because dots drawn with
        /// CreateGraphics vanish on repaint. Cells with code 2 or 3 are not drawn here.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            label3.Text = "Status";
            int coluna;
            int linha;
            Graphics grafico = pictureBox1.CreateGraphics();
            for(linha = 0; linha < pictureBox1.Height; linha++)
            {
                for(coluna = 0; coluna < pictureBox1.Width; coluna++)
                {
                    if (array[coluna, linha] == 1)
                    {
                        grafico.FillEllipse(Brushes.Red, coluna, linha, 2, 2);
                    }else if (array[coluna, linha] == 5)
                    {
                        grafico.FillEllipse(Brushes.Blue, coluna, linha, 2, 2);
                    }else if (array[coluna, linha] == 6)
                    {
                        grafico.FillEllipse(Brushes.White, coluna, linha, 2, 2);
                    }
                }
            }
            grafico.Dispose();
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Widens the running per-channel maximum and minimum with the colour of aux at (coluna,
        /// linha). Because the fields start at -1 and 256, the first pixel sets both bounds. For
        /// example, R = 100 followed by R = 120 gives menor_R 100 and maior_R 120.
        /// </summary>
        private void setar_maior_menor_valor(int coluna, int linha)
        {
            if (maior_R < aux.GetPixel(coluna, linha).R)
                maior_R = aux.GetPixel(coluna, linha).R;
            if (menor_R > aux.GetPixel(coluna, linha).R)
                menor_R = aux.GetPixel(coluna, linha).R;
            if (maior_G < aux.GetPixel(coluna, linha).G)
                maior_G = aux.GetPixel(coluna, linha).G;
            if (menor_G > aux.GetPixel(coluna, linha).G)
                menor_G = aux.GetPixel(coluna, linha).G;
            if (maior_B < aux.GetPixel(coluna, linha).B)
                maior_B = aux.GetPixel(coluna, linha).B;
            if (menor_B > aux.GetPixel(coluna, linha).B)
                menor_B = aux.GetPixel(coluna, linha).B;
        }
        /// <summary>
        /// Clears the sums and the count before each seed, so each average covers only one
        /// connected stroke.
        /// </summary>
        private void zerar_media()
        {
            media_R = 0;
            media_G = 0;
            media_B = 0;
            quantidade = 0;
        }
        /// <summary>
        /// Adds this pixel's channels to the running sums. The average is later taken as sum /
        /// quantidade with integer division.
        /// </summary>
        private void setar_media(int coluna, int linha)
        {
            media_R += aux.GetPixel(coluna, linha).R;
            media_G += aux.GetPixel(coluna, linha).G;
            media_B += aux.GetPixel(coluna, linha).B;
            quantidade++;
        }

        /// <summary>
        /// Breadth-first step of the average mode. The cell is marked 2, and every one of the eight
        /// neighbours still holding 1 is queued, marked 2 at once so it is queued only once, and
        /// has its colour added to the sums. The centre's own colour is not added here: the seed is
        /// added by the caller, and every other cell was added when it was queued.
        /// </summary>
        private void VERIFICA_VIZINHOS_MEDIA(int coluna, int linha)
        {
            array[coluna, linha] = 2;
            try
            {
                // Neighbours are checked in this order: up-left, up, up-right, left, right,
                // down-left, down, down-right. On a cell at the grid's edge, the first
                // out-of-range index throws and the catch ends the checks for that cell, so
                // neighbours later in the order are not examined.
                if (array[coluna - 1, linha - 1] == 1)
                {
                    list_colunas.Add(coluna - 1);
                    list_linhas.Add(linha - 1);
                    array[coluna - 1, linha - 1] = 2;
                    setar_media(coluna - 1, linha - 1);
                }
                if (array[coluna, linha - 1] == 1)
                {
                    list_colunas.Add(coluna);
                    list_linhas.Add(linha - 1);
                    array[coluna, linha - 1] = 2;
                    setar_media(coluna, linha - 1);
                }
                if (array[coluna + 1, linha - 1] == 1)
                {
                    list_colunas.Add(coluna + 1);
                    list_linhas.Add(linha - 1);
                    array[coluna + 1, linha - 1] = 2;
                    setar_media(coluna + 1, linha - 1);
                }
                if (array[coluna - 1, linha] == 1)
                {
                    list_colunas.Add(coluna - 1);
                    list_linhas.Add(linha);
                    array[coluna - 1, linha] = 2;
                    setar_media(coluna - 1, linha);
                }
                if (array[coluna + 1, linha] == 1)
                {
                    list_colunas.Add(coluna + 1);
                    list_linhas.Add(linha);
                    array[coluna + 1, linha] = 2;
                    setar_media(coluna + 1, linha);
                }
                if (array[coluna - 1, linha + 1] == 1)
                {
                    list_colunas.Add(coluna - 1);
                    list_linhas.Add(linha + 1);
                    array[coluna - 1, linha + 1] = 2;
                    setar_media(coluna - 1, linha + 1);
                }
                if (array[coluna, linha + 1] == 1)
                {
                    list_colunas.Add(coluna);
                    list_linhas.Add(linha + 1);
                    array[coluna, linha + 1] = 2;
                    setar_media(coluna, linha + 1);
                }
                if (array[coluna + 1, linha + 1] == 1)
                {
                    list_colunas.Add(coluna + 1);
                    list_linhas.Add(linha + 1);
                    array[coluna + 1, linha + 1] = 2;
                    setar_media(coluna + 1, linha + 1);
                }
            }
            catch
            { /*excecao do escopo da imagem que retorna nada*/ }
        }
        /// <summary>
        /// Same walk over connected stroke pixels as VERIFICA_VIZINHOS_MEDIA, but it feeds the
        /// min/max bounds instead of the sums. It also includes the centre itself, so the seed's
        /// colour counts without help from the caller.
        /// </summary>
        private void VERIFICA_VIZINHOS(int coluna, int linha)
        {
            array[coluna, linha] = 2;
            setar_maior_menor_valor(coluna, linha);

            try
            {
                if (array[coluna - 1, linha - 1] == 1)
                {
                    list_colunas.Add(coluna - 1);
                    list_linhas.Add(linha-1);
                    array[coluna - 1, linha - 1] = 2;
                    setar_maior_menor_valor(coluna - 1, linha-1);
                }
                if (array[coluna, linha - 1] == 1)
                {
                    list_colunas.Add(coluna);
                    list_linhas.Add(linha-1);
                    array[coluna, linha - 1] = 2;
                    setar_maior_menor_valor(coluna, linha-1);
                }
                if (array[coluna +1, linha - 1] == 1)
                {
                    list_colunas.Add(coluna + 1 );
                    list_linhas.Add(linha-1);
                    array[coluna + 1, linha - 1] = 2;
                    setar_maior_menor_valor(coluna + 1, linha-1);
                }
                if (array[coluna - 1, linha] == 1)
                {
                    list_colunas.Add(coluna - 1);
                    list_linhas.Add(linha);
                    array[coluna - 1, linha] = 2;
                    setar_maior_menor_valor(coluna - 1, linha);
                }
                if (array[coluna + 1, linha] == 1)
                {
                    list_colunas.Add(coluna + 1 );
                    list_linhas.Add(linha );
                    array[coluna + 1, linha] = 2;
                    setar_maior_menor_valor(coluna + 1, linha);
                }
                if (array[coluna - 1, linha + 1] == 1)
                {
                    list_colunas.Add(coluna - 1);
                    list_linhas.Add(linha + 1);
                    array[coluna - 1, linha + 1] = 2;
                    setar_maior_menor_valor(coluna - 1, linha + 1);
                }
                if (array[coluna, linha+1] == 1)
                {
                    list_colunas.Add(coluna );
                    list_linhas.Add(linha + 1);
                    array[coluna, linha+1] = 2;
                    setar_maior_menor_valor(coluna, linha + 1);
                }
                if (array[coluna + 1, linha + 1] == 1)
                {
                    list_colunas.Add(coluna+1);
                    list_linhas.Add(linha+1);
                    array[coluna + 1, linha+1] = 2;
                    setar_maior_menor_valor(coluna + 1, linha + 1);
                }
            }catch
            {/*excecao do escopo da imagem que retorna nada*/}     
            
        }

        /// <summary>
        /// One growth step. The cell joins the cut (code 3), and each neighbour holding 0, 1 or 2
        /// whose R, G and B all lie within [menor, maior], bounds included, is queued and marked 3
        /// at once, so it is never queued twice. The seed itself is marked without a colour test.
        /// Pen (5) and eraser (6) cells are left for realiza_recorte, whatever their colour.
        /// </summary>
        private void VERIFICA_VIZINHOS_RECORTADOS(int coluna, int linha)
        {
            array[coluna, linha] = 3;
            // The guards keep indices inside the image, so neighbours are taken from columns
            // 0..Width-1 and rows 0..Height-1.
            if (((coluna - 1) >= 0) && ((linha - 1) >= 0))
                if (array[coluna - 1, linha - 1] < 3)
                    if (maior_R >= aux.GetPixel(coluna - 1, linha - 1).R)
                        if (menor_R <= aux.GetPixel(coluna - 1, linha - 1).R)
                            if (maior_G >= aux.GetPixel(coluna - 1, linha - 1).G)
                                if (menor_G <= aux.GetPixel(coluna - 1, linha - 1).G)
                                    if (maior_B >= aux.GetPixel(coluna - 1, linha - 1).B)
                                        if (menor_B <= aux.GetPixel(coluna - 1, linha - 1).B)
                                        {
                                            list_colunas.Add(coluna - 1);
                                            list_linhas.Add(linha - 1);
                                            array[coluna - 1, linha - 1] = 3;
                                        }
            if ((linha - 1) >= 0)
                if (array[coluna, linha - 1] < 3)
                    if (maior_R >= aux.GetPixel(coluna, linha - 1).R)
                        if (menor_R <= aux.GetPixel(coluna, linha - 1).R)
                            if (maior_G >= aux.GetPixel(coluna, linha - 1).G)
                                if (menor_G <= aux.GetPixel(coluna, linha - 1).G)
                                    if (maior_B >= aux.GetPixel(coluna, linha - 1).B)
                                        if (menor_B <= aux.GetPixel(coluna, linha - 1).B)
                                        {
                                            list_colunas.Add(coluna);
                                            list_linhas.Add(linha - 1);
                                            array[coluna, linha - 1] = 3;
                                        }
            if (((coluna + 1) < aux.Width) && ((linha - 1) >= 0))
                if (array[coluna + 1, linha - 1] < 3)
                    if (maior_R >= aux.GetPixel(coluna + 1, linha - 1).R)
                        if (menor_R <= aux.GetPixel(coluna + 1, linha - 1).R)
                            if (maior_G >= aux.GetPixel(coluna + 1, linha - 1).G)
                                if (menor_G <= aux.GetPixel(coluna + 1, linha - 1).G)
                                    if (maior_B >= aux.GetPixel(coluna + 1, linha - 1).B)
                                        if (menor_B <= aux.GetPixel(coluna + 1, linha - 1).B)
                                        {
                                            list_colunas.Add(coluna + 1);
                                            list_linhas.Add(linha - 1);
                                            array[coluna + 1, linha - 1] = 3;
                                        }
            if ((coluna - 1) >= 0)
                if (array[coluna - 1, linha] < 3)
                    if (maior_R >= aux.GetPixel(coluna - 1, linha).R)
                        if (menor_R <= aux.GetPixel(coluna - 1, linha).R)
                            if (maior_G >= aux.GetPixel(coluna - 1, linha).G)
                                if (menor_G <= aux.GetPixel(coluna - 1, linha).G)
                                    if (maior_B >= aux.GetPixel(coluna - 1, linha).B)
                                        if (menor_B <= aux.GetPixel(coluna - 1, linha).B)
                                        {
                                            list_colunas.Add(coluna - 1);
                                            list_linhas.Add(linha);
                                            array[coluna - 1, linha] = 3;
                                        }
            if ((coluna + 1) < aux.Width)
                if (array[coluna + 1, linha] < 3)
                    if (maior_R >= aux.GetPixel(coluna + 1, linha).R)
                        if (menor_R <= aux.GetPixel(coluna + 1, linha).R)
                            if (maior_G >= aux.GetPixel(coluna + 1, linha).G)
                                if (menor_G <= aux.GetPixel(coluna + 1, linha).G)
                                    if (maior_B >= aux.GetPixel(coluna + 1, linha).B)
                                        if (menor_B <= aux.GetPixel(coluna + 1, linha).B)
                                        {
                                            list_colunas.Add(coluna + 1);
                                            list_linhas.Add(linha);
                                            array[coluna + 1, linha] = 3;
                                        }
            if (((coluna - 1) >= 0) &&((linha + 1) < aux.Height))
                if (array[coluna-1, linha + 1] < 3)
                    if (maior_R >= aux.GetPixel(coluna - 1, linha+1 ).R)
                        if (menor_R <= aux.GetPixel(coluna - 1, linha+1 ).R)
                            if (maior_G >= aux.GetPixel(coluna - 1, linha+1 ).G)
                                if (menor_G <= aux.GetPixel(coluna - 1, linha+1 ).G)
                                    if (maior_B >= aux.GetPixel(coluna - 1, linha+1 ).B)
                                        if (menor_B <= aux.GetPixel(coluna - 1, linha + 1).B)
                                        {
                                            list_colunas.Add(coluna - 1);
                                            list_linhas.Add(linha + 1);
                                            array[coluna - 1, linha + 1] = 3;
                                        }
            if (((linha + 1) < aux.Height))
                if (array[coluna, linha + 1] < 3)
                    if (maior_R >= aux.GetPixel(coluna, linha+1).R)
                        if (menor_R <= aux.GetPixel(coluna, linha + 1).R)
                            if (maior_G >= aux.GetPixel(coluna, linha + 1).G)
                                if (menor_G <= aux.GetPixel(coluna, linha + 1).G)
                                    if (maior_B >= aux.GetPixel(coluna, linha + 1).B)
                                        if (menor_B <= aux.GetPixel(coluna, linha + 1).B)
                                        {
                                            list_colunas.Add(coluna);
                                            list_linhas.Add(linha + 1);
                                            array[coluna, linha + 1] = 3;
                                        }
            if (((coluna +1) < aux.Width ) && ((linha + 1) < aux.Height))
                if (array[coluna + 1, linha +1] < 3)
                    if (maior_R >= aux.GetPixel(coluna+ 1, linha + 1).R)
                        if (menor_R <= aux.GetPixel(coluna + 1, linha + 1).R)
                            if (maior_G >= aux.GetPixel(coluna + 1, linha + 1).G)
                                if (menor_G <= aux.GetPixel(coluna + 1, linha + 1).G)
                                    if (maior_B >= aux.GetPixel(coluna + 1, linha + 1).B)
                                        if (menor_B <= aux.GetPixel(coluna + 1, linha + 1).B)
                                        {
                                            list_colunas.Add(coluna + 1);
                                            list_linhas.Add(linha +1);
                                            array[coluna + 1, linha + 1] = 3;
                                        }
        }
        /// <summary>
        /// Replaces the image of the listQ entry matching the current combo index with recorte,
        /// then closes the dialog. If "Ver Recorte" was never pressed, recorte is still the blank
        /// bitmap made in Load.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            instanciaDoForm1.listQ.ForEach(
                q =>
                {
                    if (q.GET_INDICE() == instanciaDoForm1.comboBox1.SelectedIndex)
                    {
                        q.SET_IMAGEM(recorte);
                    }
                });
            Close();
        }
        /// <summary>
        /// Builds the cut from every stripe stroke. Each call starts a blank recorte, and cells
        /// already marked 3 are copied again by realiza_recorte at the end. The row-major scan
        /// seeds at the first pixel of each connected stroke. The sampling pass turns that whole
        /// stroke to 2, so the scan never seeds twice from the same stroke.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            recorte = new Bitmap(recorte.Width, recorte.Height);
            for (int linha = 0; linha < pictureBox1.Height; linha++)
            {
                for (int coluna = 0; coluna < pictureBox1.Width; coluna++)
                {
                    if (array[coluna, linha] == 1)
                    {
                        label3.Text = "cheguei";
                        zerar_media();
                        // Unchecked means the "Máximo e Mínimo" mode: the range comes from the
                        // extremes of the stroke's colours.
                        if(!media.Checked)
                        { 
                            // Each stroke's range starts anew from its own colours.
                            maior_R = maior_G = maior_B = -1;
                            menor_R = menor_G = menor_B = 256;
                            VERIFICA_VIZINHOS(coluna, linha);//preenche o array[s][s] com stripes os pixeis que fazem aresta
                            int v_linha, v_coluna;
                            while (list_colunas.Count != 0)
                            {
                                // Taking from index 0 and adding at the end makes the two lists a
                                // FIFO queue, so the walk is breadth-first. Both lists must always
                                // be changed together to stay aligned.
                                v_coluna = list_colunas.ElementAt(0);
                                v_linha = list_linhas.ElementAt(0);
                                list_colunas.RemoveAt(0);
                                list_linhas.RemoveAt(0);
                                VERIFICA_VIZINHOS(v_coluna, v_linha);
                            }

                            // Widens the range by 10% with integer division. For example, maior_R
                            // 200 becomes 220 and menor_R 50 becomes 45. Bounds above 255 are only
                            // compared, so they just accept every value on that side.
                            maior_R = maior_R + maior_R / 10;
                            maior_G = maior_G + maior_G / 10;
                            maior_B = maior_B + maior_B / 10;
                            menor_R = menor_R - menor_R / 10;
                            menor_G = menor_G - menor_G / 10;
                            menor_B = menor_B - menor_B / 10;
                            // The growth starts from the same seed pixel. The queue is empty at
                            // this point because the sampling loop drained it.
                            VERIFICA_VIZINHOS_RECORTADOS(coluna, linha);

                            while (list_colunas.Count != 0)
                            {
                                v_coluna = list_colunas.ElementAt(0);
                                v_linha = list_linhas.ElementAt(0);
                                list_colunas.RemoveAt(0);
                                list_linhas.RemoveAt(0);
                                VERIFICA_VIZINHOS_RECORTADOS(v_coluna, v_linha);
                            }
                        }else
                        {
                            // Average mode: the range is the stroke's mean colour plus or minus
                            // the margins.
                            VERIFICA_VIZINHOS_MEDIA(coluna, linha);
                            // The seed's colour is added here because VERIFICA_VIZINHOS_MEDIA adds
                            // only the neighbours it queues. This keeps quantidade at least 1, so
                            // the divisions below never divide by zero.
                            setar_media(coluna, linha);
                            int v_linha, v_coluna;
                            while (list_colunas.Count != 0)
                            {
                                v_coluna = list_colunas.ElementAt(0);
                                v_linha = list_linhas.ElementAt(0);
                                list_colunas.RemoveAt(0);
                                list_linhas.RemoveAt(0);
                                VERIFICA_VIZINHOS_MEDIA(v_coluna, v_linha);
                            }

                            // Integer mean plus or minus the margin, where the margin is 0..255
                            // and defaults to 25. For example, a red sum of 3000 over 30 pixels
                            // gives a mean of 100, and a margin of 25 accepts R from 75 to 125.
                            // Bounds below 0 or above 255 simply accept everything on that side.
                            maior_R = media_R/quantidade + Convert.ToInt32( r.Value);
                            maior_G = media_G/quantidade + Convert.ToInt32(g.Value); 
                            maior_B = media_B/quantidade + Convert.ToInt32(b.Value); 
                            menor_R = media_R/quantidade - Convert.ToInt32(r.Value); 
                            menor_G = media_G/quantidade - Convert.ToInt32(g.Value); 
                            menor_B = media_B/quantidade - Convert.ToInt32(b.Value);
                            VERIFICA_VIZINHOS_RECORTADOS(coluna, linha);

                            while (list_colunas.Count != 0)
                            {
                                v_coluna = list_colunas.ElementAt(0);
                                v_linha = list_linhas.ElementAt(0);
                                list_colunas.RemoveAt(0);
                                list_linhas.RemoveAt(0);
                                VERIFICA_VIZINHOS_RECORTADOS(v_coluna, v_linha);
                            }
                        }
                        label3.Text = "PRONTO";
                    }
                }
            }
            // Runs after all seeds are processed, so the copy sees the final grid.
            realiza_recorte();
        }
        /// <summary>
        /// Copies pixels of aux into recorte according to array, then shows recorte. It only ever
        /// sets pixels and never clears them, so pixels copied by an earlier call on the same
        /// bitmap stay set.
        /// </summary>
        private void realiza_recorte()
        {
            // "Manter Stripes" mode keeps the grown region: cells with code 3 are copied, pen
            // cells become 3 and are copied, and eraser cells return to 0 and are not copied.
            if (checkBox1.Checked)
            {
                for (int linha = 0; linha < pictureBox1.Height; linha++)
                {
                    for (int coluna = 0; coluna < pictureBox1.Width; coluna++)
                    {
                        if (array[coluna, linha] == 3)
                        {
                            recorte.SetPixel(coluna, linha, aux.GetPixel(coluna, linha));
                        }
                        if (array[coluna, linha] == 5)
                        {
                            array[coluna, linha] = 3;
                            recorte.SetPixel(coluna, linha, aux.GetPixel(coluna, linha));
                        }
                        if (array[coluna, linha] == 6)
                        {
                            array[coluna, linha] = 0;
                        }
                    }
                }
            }else
            {
                // Inverse mode: every cell not marked 3 is copied, so the grown region becomes the
                // transparent part. Pen cells are copied and reset to 0. Eraser cells are set to
                // 3 before the copy, so they are left out on this pass and on later calls.
                for (int linha = 0; linha < pictureBox1.Height; linha++)
                {
                    for (int coluna = 0; coluna < pictureBox1.Width; coluna++)
                    {
                        if (array[coluna, linha] == 6)
                        {
                            array[coluna, linha] = 3;
                        }
                        if (array[coluna, linha] != 3)
                        {
                            recorte.SetPixel(coluna, linha, aux.GetPixel(coluna, linha));
                        }
                        if (array[coluna, linha] == 5)
                        {
                            array[coluna, linha] = 0;
                            recorte.SetPixel(coluna, linha, aux.GetPixel(coluna, linha));
                        }
                    }
                }
            }
            // Only the displayed image changes; aux keeps the original pixels for later copies.
            pictureBox1.Image = recorte;
        }

        /// <summary>
        /// The R, G and B margins are used only in average mode, so they are enabled only while
        /// "Média" is checked. Unchecking happens when "Máximo e Mínimo" is chosen.
        /// </summary>
        private void media_CheckedChanged(object sender, EventArgs e)
        {
            if (media.Checked)
            {
                r.Enabled = true;
                g.Enabled = true;
                b.Enabled = true;
            }
            else
            {
                r.Enabled = false;
                g.Enabled = false;
                b.Enabled = false;
            }
        }

        /// <summary>
        /// A new grid discards every mark and region, and the original image is shown again.
        /// recorte is left as it is; the next "Ver Recorte" replaces it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            array = new int[aux.Width, aux.Height];
            pictureBox1.Width = aux.Width;
            pictureBox1.Height = aux.Height;
            for (int linha = 0; linha < pictureBox1.Height; linha++)
            {
                for (int coluna = 0; coluna < pictureBox1.Width; coluna++)
                {
                    array[coluna, linha] = 0;
                }
            }
            pictureBox1.Image = aux;
        }

        /// <summary>
        /// For each row, finds the first and last columns marked 3, resets every scanned cell of
        /// the row to 0 (pen and eraser marks included), then marks the whole span between them as
        /// 3. For example, a row with 3 only at columns 10 and 40 ends with columns 10..40 all 3.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int linha, coluna;
            int primeira_coluna = 0;
            int ultima_coluna = 0;
            bool primeiro = false;
            for (linha = 0; linha < pictureBox1.Height; linha++)
            {
                primeiro = false;
                for (coluna = 0; coluna < pictureBox1.Width; coluna++)
                {
                    if (array[coluna, linha] == 3 && primeiro == false)
                    {
                        primeiro = true;
                        primeira_coluna = coluna;
                    }
                    if (array[coluna, linha] == 3)
                        ultima_coluna = coluna;
                    array[coluna, linha] = 0;
                }
                // A row with no cell marked 3 stays empty.
                if (primeiro)
                    for (int aux_coluna = primeira_coluna; aux_coluna <= ultima_coluna; aux_coluna++)
                        array[aux_coluna, linha] = 3;
                // Resets the span bounds so that one row's span never carries into the next.
                primeira_coluna = 0;
                ultima_coluna = 0;
            }
            // Applies the filled grid at once. These buttons are enabled only in "Manter Stripes"
            // mode, where 3 means kept.
            realiza_recorte();
        }

        /// <summary>
        /// Column counterpart of button4_Click: for each column, finds the first and last rows
        /// marked 3, clears the column and fills that span with 3.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            int linha, coluna;
            int primeira_linha = 0;
            int ultima_linha = 0;
            bool primeiro = false;
            for (coluna = 0; coluna < pictureBox1.Width; coluna++)
            {
                primeiro = false;
                for (linha = 0; linha < pictureBox1.Height; linha++)
                {
                    if (array[coluna, linha] == 3 && primeiro == false)
                    {
                        primeiro = true;
                        primeira_linha = linha;
                    }
                    if (array[coluna, linha] == 3)
                        ultima_linha = linha;
                    array[coluna, linha] = 0;
                }
                if (primeiro)
                    for (int aux_linha = primeira_linha; aux_linha <= ultima_linha; aux_linha++)
                        array[coluna, aux_linha] = 3;
                primeira_linha = 0;
                ultima_linha = 0;
            }
            realiza_recorte();
        }

        /// <summary>
        /// A red panel shows through the transparent parts of the displayed cut, so the cut region
        /// stands out. Unchecking restores the colour saved in Load.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked) 
            {
                panel1.BackColor = Color.Red;
            }else
            {
                panel1.BackColor = c;
            }
        }

        /// <summary>
        /// Row and column filling is offered only while the grown region is being kept; unchecking
        /// also restores the saved background colour.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                button4.Enabled = true;
                button5.Enabled = true;
            }
            else
            {
                button4.Enabled = false;
                button5.Enabled = false;
                panel1.BackColor = c;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
        }
    }
}
