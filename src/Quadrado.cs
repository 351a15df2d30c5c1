/*
 * One entry of Form1's listQ: an image opened in the main window and its index, which is the
 * entry's position in comboBox1. Recorte_por_Stripes finds the entry by that index, reads its
 * image and hands the cut back with SET_IMAGEM.
 */
using System.Drawing;

namespace Quadradolandius
{
    public class Quadrado
    {
        int indice;
        Bitmap imagem;

        public Quadrado(int indice, Bitmap imagem)
        {
            this.indice = indice;
            this.imagem = imagem;
        }

        public int GET_INDICE()
        {
            return indice;
        }

        public Bitmap GET_IMAGEM()
        {
            return imagem;
        }

        public void SET_IMAGEM(Bitmap imagem)
        {
            this.imagem = imagem;
        }
    }
}
