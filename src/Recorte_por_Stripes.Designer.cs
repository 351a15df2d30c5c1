using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Quadradolandius
{
    partial class Recorte_por_Stripes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.r = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.g = new System.Windows.Forms.NumericUpDown();
            this.b = new System.Windows.Forms.NumericUpDown();
            this.mm = new System.Windows.Forms.RadioButton();
            this.media = new System.Windows.Forms.RadioButton();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.borracha = new System.Windows.Forms.RadioButton();
            this.caneta = new System.Windows.Forms.RadioButton();
            this.stripes = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.r)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.b)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(384, 253);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(2, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 506);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(726, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "xxx";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(755, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "yyy";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(469, 63);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 22);
            this.button2.TabIndex = 16;
            this.button2.Text = "Ver Recorte";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(642, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 22);
            this.button1.TabIndex = 15;
            this.button1.Text = "Aceitar Recorte";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(639, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Status";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(360, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Manter Stripes";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // r
            // 
            this.r.Location = new System.Drawing.Point(156, 65);
            this.r.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.r.Name = "r";
            this.r.Size = new System.Drawing.Size(48, 20);
            this.r.TabIndex = 19;
            this.r.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(156, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Margem R G B:";
            // 
            // g
            // 
            this.g.Location = new System.Drawing.Point(210, 65);
            this.g.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.g.Name = "g";
            this.g.Size = new System.Drawing.Size(48, 20);
            this.g.TabIndex = 21;
            this.g.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // b
            // 
            this.b.Location = new System.Drawing.Point(264, 65);
            this.b.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.b.Name = "b";
            this.b.Size = new System.Drawing.Size(48, 20);
            this.b.TabIndex = 22;
            this.b.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // mm
            // 
            this.mm.AutoSize = true;
            this.mm.Location = new System.Drawing.Point(156, 3);
            this.mm.Name = "mm";
            this.mm.Size = new System.Drawing.Size(108, 17);
            this.mm.TabIndex = 23;
            this.mm.TabStop = true;
            this.mm.Text = "Máximo e Mínimo";
            this.mm.UseVisualStyleBackColor = true;
            // 
            // media
            // 
            this.media.AutoSize = true;
            this.media.Checked = true;
            this.media.Location = new System.Drawing.Point(156, 26);
            this.media.Name = "media";
            this.media.Size = new System.Drawing.Size(54, 17);
            this.media.TabIndex = 24;
            this.media.TabStop = true;
            this.media.Text = "Média";
            this.media.UseVisualStyleBackColor = true;
            this.media.CheckedChanged += new System.EventHandler(this.media_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(642, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(130, 22);
            this.button3.TabIndex = 25;
            this.button3.Text = "Recomeçar Recorte";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(501, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 26;
            this.button4.Text = "PrLinhas";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.borracha);
            this.panel2.Controls.Add(this.caneta);
            this.panel2.Controls.Add(this.stripes);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(146, 91);
            this.panel2.TabIndex = 27;
            // 
            // borracha
            // 
            this.borracha.AutoSize = true;
            this.borracha.Location = new System.Drawing.Point(9, 63);
            this.borracha.Name = "borracha";
            this.borracha.Size = new System.Drawing.Size(68, 17);
            this.borracha.TabIndex = 3;
            this.borracha.TabStop = true;
            this.borracha.Text = "Borracha";
            this.borracha.UseVisualStyleBackColor = true;
            // 
            // caneta
            // 
            this.caneta.AutoSize = true;
            this.caneta.Location = new System.Drawing.Point(9, 43);
            this.caneta.Name = "caneta";
            this.caneta.Size = new System.Drawing.Size(59, 17);
            this.caneta.TabIndex = 2;
            this.caneta.TabStop = true;
            this.caneta.Text = "Caneta";
            this.caneta.UseVisualStyleBackColor = true;
            // 
            // stripes
            // 
            this.stripes.AutoSize = true;
            this.stripes.Checked = true;
            this.stripes.Location = new System.Drawing.Point(9, 24);
            this.stripes.Name = "stripes";
            this.stripes.Size = new System.Drawing.Size(57, 17);
            this.stripes.TabIndex = 1;
            this.stripes.TabStop = true;
            this.stripes.Text = "Stripes";
            this.stripes.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Tipo de Pincel:";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(501, 32);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 28;
            this.button5.Text = "PrColunas";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(360, 27);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(103, 17);
            this.checkBox2.TabIndex = 29;
            this.checkBox2.Text = "Fundo Vermelho";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // Recorte_por_Stripes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.media);
            this.Controls.Add(this.mm);
            this.Controls.Add(this.b);
            this.Controls.Add(this.g);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.r);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "Recorte_por_Stripes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recorte por Stripes";
            this.Load += new System.EventHandler(this.Recorte_por_Stripes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.r)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.b)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PictureBox pictureBox1;
        private Panel panel1;
        private bool shouldPaint = false; //indica se deve pintar a imagem
        private Label label1;
        private Label label2;
        private Button button2;
        private Button button1;
        Bitmap aux = new Bitmap(100, 100);
        Bitmap recorte = new Bitmap(100, 100);
        List<int> list_colunas = new List<int>();
        List<int> list_linhas = new List<int>();
        int maior_R = -1;
        int maior_G = -1;
        int maior_B = -1;
        int menor_R = 256;
        int menor_G = 256;
        int menor_B = 256;
        int media_R = 0;
        int media_G = 0;
        int media_B = 0;
        int quantidade = 0;
        private Label label3;
        Form1 instanciaDoForm1;
        private CheckBox checkBox1;
        private NumericUpDown r;
        private Label label4;
        private NumericUpDown g;
        private NumericUpDown b;
        private RadioButton mm;
        private RadioButton media;
        private Button button3;
        private Button button4;
        private Panel panel2;
        private RadioButton borracha;
        private RadioButton caneta;
        private RadioButton stripes;
        private Label label5;
        private Button button5;
        int[,] array;
        private CheckBox checkBox2;
        Color c;
    }
}
