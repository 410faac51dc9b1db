/*
 * A Windows Forms screen that lets the user pick a BMP file, previews it, and sends it to a
 * printer through SI300 calls. Procurar stores the path in two forms and sets imagemSelecionada.
 * Imprimir and Carregar Memoria act only while that flag is set and choose their call from the
 * mono or grayscale radio button. Imprimir Memoria prints whatever an earlier memory load left.
 * Each printer handler passes its result code in ret to SI300.AnalisaErro.
 */
namespace WindowsFormsApplication1
{
    using Brasator;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using WindowsFormsApplication1.Properties;

    public class frmImagem : Form
    {
        // Fields
        private Button btnimprimir;
        private Button btnLimpar;
        private Button btnLoadMemo;
        private Button btnPrintMemo;
        private Button btnProcurar;
        private Button btnVoltar;
        private IContainer components;
        private string enderIbmp;
        private string ender;
        private GroupBox groupBox1;
        private OpenFileDialog openFileDialog1;
        private PictureBox ptbImagem;
        private RadioButton rdbColor;
        private RadioButton rdbMono;
        /// <summary>
        /// 9 means no printer call has been made by this click, and the handlers read it as "no
        /// image chosen". Each handler sets it back to 9 before its calls.
        /// </summary>
        private int ret = 9;
        /// <summary>
        /// Set by a successful Procurar and cleared by Limpar.
        /// </summary>
        private bool imagemSelecionada;

        // Methods
        public frmImagem()
        {
            this.InitializeComponent();
        }

        private void btnimprimir_Click(object sender, EventArgs e)
        {
            this.ret = 9;
            // The mono route sends the wrapped path and the trailing markup in one text call.
            if (this.imagemSelecionada && this.rdbMono.Checked)
            {
                this.ret = SI300.SI300_iImprimirTexto(this.enderIbmp + "<sl>3</sl><gui></gui>", 0);
            }
            // The two radio buttons share groupBox1, so at most one branch runs. If neither is
            // checked, ret stays 9 and the "Selecione uma imagem" message appears.
            if (this.imagemSelecionada && this.rdbColor.Checked)
            {
                this.ret = SI300.SI300_iImprimirImagem(this.ender);
                // The trailing markup is sent only when the image call returns 1. Otherwise ret
                // keeps the image call's code for AnalisaErro.
                if (this.ret == 1)
                {
                    this.ret = SI300.SI300_iImprimirTexto("<sl>3</sl><gui></gui>", 0);
                }
            }
            // AnalisaErro still runs after this message, with ret at 9.
            if ((this.ret == 9) || !this.imagemSelecionada)
            {
                MessageBox.Show("Selecione uma imagem", "Resposta do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            SI300.AnalisaErro(this.ret);
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            // The path fields keep the old file, but clearing imagemSelecionada stops them from being
            // used.
            Image imagem = this.ptbImagem.Image;
            this.ptbImagem.Image = this.ptbImagem.InitialImage;
            // Any image other than InitialImage is disposed; InitialImage stays in use as the
            // placeholder.
            if (imagem != this.ptbImagem.InitialImage)
            {
                imagem.Dispose();
            }
            this.imagemSelecionada = false;
        }

        private void btnLoadMemo_Click(object sender, EventArgs e)
        {
            this.ret = 9;
            if (this.imagemSelecionada && this.rdbMono.Checked)
            {
                // Both routes load the plain path ender; only the second argument differs, 1 for
                // mono and 0 for grayscale.
                this.ret = SI300.SI300_iCarregarBMPMemoria(this.ender, 1);
            }
            if (this.imagemSelecionada && this.rdbColor.Checked)
            {
                this.ret = SI300.SI300_iCarregarBMPMemoria(this.ender, 0);
            }
            if ((this.ret == 9) || !this.imagemSelecionada)
            {
                MessageBox.Show("Selecione uma imagem", "Resposta do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            SI300.AnalisaErro(this.ret);
        }

        /// <summary>
        /// imagemSelecionada is not checked here. This prints whatever the printer memory holds,
        /// whatever image is selected now.
        /// </summary>
        private void btnPrintMemo_Click(object sender, EventArgs e)
        {
            this.ret = SI300.SI300_iImprimirBMPMemoria();
            SI300.AnalisaErro(this.ret);
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog opens in the process's current working directory, not a fixed folder.
            dialog.InitialDirectory = Directory.GetCurrentDirectory();
            dialog.Filter = "bmp files (*.bmp)|*.bmp";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A Bitmap built from a file keeps that file locked while the bitmap is alive, so
                // the one it replaces is disposed.
                Image imagem = this.ptbImagem.Image;
                this.ptbImagem.Image = new Bitmap(dialog.FileName);
                if (imagem != this.ptbImagem.InitialImage)
                {
                    imagem.Dispose();
                }
                this.ptbImagem.SizeMode = PictureBoxSizeMode.CenterImage;
                // enderIbmp feeds the text-markup route. ender holds the plain path for the image
                // and memory calls.
                this.enderIbmp = "<ibmp>" + dialog.FileName + "</ibmp>";
                this.ender = dialog.FileName;
                // The flag is set last, after both paths are stored, so a cancelled dialog keeps
                // the previous selection intact.
                this.imagemSelecionada = true;
            }
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            // Hide keeps the form and its fields alive instead of disposing it.
            base.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Neither radio button is set Checked here. Until the user picks one, Imprimir and
        /// Carregar Memoria make no printer call.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmImagem));
            this.ptbImagem = new PictureBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.btnProcurar = new Button();
            this.btnimprimir = new Button();
            this.btnVoltar = new Button();
            this.groupBox1 = new GroupBox();
            this.rdbColor = new RadioButton();
            this.rdbMono = new RadioButton();
            this.btnLimpar = new Button();
            this.btnLoadMemo = new Button();
            this.btnPrintMemo = new Button();
            ((ISupportInitialize) this.ptbImagem).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.ptbImagem.BackColor = SystemColors.ControlDark;
            this.ptbImagem.BorderStyle = BorderStyle.Fixed3D;
            this.ptbImagem.ErrorImage = null;
            this.ptbImagem.Image = Resources.Picture_BMP_Icon_128___Cópia___Cópia;
            this.ptbImagem.InitialImage = Resources.Picture_BMP_Icon_128___Cópia___Cópia;
            this.ptbImagem.Location = new Point(2, 1);
            this.ptbImagem.Name = "ptbImagem";
            this.ptbImagem.Size = new Size(210, 260);
            this.ptbImagem.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ptbImagem.TabIndex = 0;
            this.ptbImagem.TabStop = false;
            this.openFileDialog1.FileName = "openFileDialog1";
            this.btnProcurar.FlatStyle = FlatStyle.Flat;
            this.btnProcurar.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnProcurar.Location = new Point(0xda, 0xd8);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new Size(0x43, 0x2d);
            this.btnProcurar.TabIndex = 3;
            this.btnProcurar.Text = "&Procurar";
            this.btnProcurar.UseVisualStyleBackColor = true;
            this.btnProcurar.Click += new EventHandler(this.btnProcurar_Click);
            this.btnimprimir.FlatStyle = FlatStyle.Flat;
            this.btnimprimir.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnimprimir.Location = new Point(0x123, 0xd8);
            this.btnimprimir.Name = "btnimprimir";
            this.btnimprimir.Size = new Size(0x40, 0x2d);
            this.btnimprimir.TabIndex = 4;
            this.btnimprimir.Text = "&Imprimir";
            this.btnimprimir.UseVisualStyleBackColor = true;
            this.btnimprimir.Click += new EventHandler(this.btnimprimir_Click);
            this.btnVoltar.FlatStyle = FlatStyle.Flat;
            this.btnVoltar.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnVoltar.Location = new Point(0x260, 0xd7);
            this.btnVoltar.Name = "btnVoltar";
            this.btnVoltar.Size = new Size(0x3d, 0x2d);
            this.btnVoltar.TabIndex = 5;
            this.btnVoltar.Text = "&Voltar";
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Click += new EventHandler(this.btnVoltar_Click);
            this.groupBox1.Controls.Add(this.rdbColor);
            this.groupBox1.Controls.Add(this.rdbMono);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(0xda, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x114, 0x64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipos de Impressão";
            this.rdbColor.AutoSize = true;
            this.rdbColor.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.rdbColor.Location = new Point(11, 0x41);
            this.rdbColor.Name = "rdbColor";
            this.rdbColor.Size = new Size(0x88, 0x11);
            this.rdbColor.TabIndex = 2;
            this.rdbColor.TabStop = true;
            this.rdbColor.Text = "BMP Tons de Cinza";
            this.rdbColor.UseVisualStyleBackColor = true;
            this.rdbMono.AutoSize = true;
            this.rdbMono.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.rdbMono.Location = new Point(11, 0x22);
            this.rdbMono.Name = "rdbMono";
            this.rdbMono.Size = new Size(0x8d, 0x11);
            this.rdbMono.TabIndex = 1;
            this.rdbMono.TabStop = true;
            this.rdbMono.Text = "BMP Monocromático";
            this.rdbMono.UseVisualStyleBackColor = true;
            this.btnLimpar.FlatStyle = FlatStyle.Flat;
            this.btnLimpar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnLimpar.Location = new Point(0x211, 0xd8);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new Size(0x40, 0x2c);
            this.btnLimpar.TabIndex = 6;
            this.btnLimpar.Text = "&Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new EventHandler(this.btnLimpar_Click);
            this.btnLoadMemo.FlatStyle = FlatStyle.Flat;
            this.btnLoadMemo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnLoadMemo.Location = new Point(0x16a, 0xd8);
            this.btnLoadMemo.Name = "btnLoadMemo";
            this.btnLoadMemo.Size = new Size(0x4b, 0x2c);
            this.btnLoadMemo.TabIndex = 7;
            this.btnLoadMemo.Text = "&Carregar Memoria";
            this.btnLoadMemo.UseVisualStyleBackColor = true;
            this.btnLoadMemo.Click += new EventHandler(this.btnLoadMemo_Click);
            this.btnPrintMemo.FlatStyle = FlatStyle.Flat;
            this.btnPrintMemo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPrintMemo.Location = new Point(0x1bb, 0xd8);
            this.btnPrintMemo.Name = "btnPrintMemo";
            this.btnPrintMemo.Size = new Size(0x4b, 0x2c);
            this.btnPrintMemo.TabIndex = 7;
            this.btnPrintMemo.Text = "&Imprimir Memoria";
            this.btnPrintMemo.UseVisualStyleBackColor = true;
            this.btnPrintMemo.Click += new EventHandler(this.btnPrintMemo_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2a9, 0x106);
            base.Controls.Add(this.btnPrintMemo);
            base.Controls.Add(this.btnLoadMemo);
            base.Controls.Add(this.btnLimpar);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnVoltar);
            base.Controls.Add(this.btnimprimir);
            base.Controls.Add(this.btnProcurar);
            base.Controls.Add(this.ptbImagem);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "frmImagem";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Imprimir Imagem";
            ((ISupportInitialize) this.ptbImagem).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
