/*
 * Main menu with two buttons: one opens the image printing screen and the other opens the ini
 * editor. Each screen is kept in a field and shown again while it is still alive. A disposed
 * screen is replaced by a new instance before Show. InitializeComponent must run in the
 * constructor before any click, since it creates both buttons and wires their Click handlers.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmPrincipal : Form
    {
        // Fields
        private Button btnConversor;
        private Button btnImagem;
        private IContainer components;
        private frmConversorIni conversor;
        private frmImagem imagem;

        // Methods
        public frmPrincipal()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The screens hide themselves on Voltar, so the same instance is shown again with its
        /// state. One closed with its close box is disposed and is created anew.
        /// </summary>
        private void btnConversor_Click(object sender, EventArgs e)
        {
            if ((this.conversor == null) || this.conversor.IsDisposed)
            {
                this.conversor = new frmConversorIni();
            }
            this.conversor.Show();
        }

        /// <summary>
        /// Follows the same reuse rule as btnConversor_Click, applied to the image screen.
        /// </summary>
        private void btnImagem_Click(object sender, EventArgs e)
        {
            if ((this.imagem == null) || this.imagem.IsDisposed)
            {
                this.imagem = new frmImagem();
            }
            this.imagem.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnImagem = new Button();
            this.btnConversor = new Button();
            base.SuspendLayout();
            this.btnImagem.FlatStyle = FlatStyle.Flat;
            this.btnImagem.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnImagem.Location = new Point(12, 12);
            this.btnImagem.Name = "btnImagem";
            this.btnImagem.Size = new Size(0x8c, 0x2d);
            this.btnImagem.TabIndex = 0;
            this.btnImagem.Text = "&Imprimir Imagem";
            this.btnImagem.UseVisualStyleBackColor = true;
            this.btnImagem.Click += new EventHandler(this.btnImagem_Click);
            this.btnConversor.FlatStyle = FlatStyle.Flat;
            this.btnConversor.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnConversor.Location = new Point(0xa4, 12);
            this.btnConversor.Name = "btnConversor";
            this.btnConversor.Size = new Size(0x8c, 0x2d);
            this.btnConversor.TabIndex = 1;
            this.btnConversor.Text = "&Conversor.ini";
            this.btnConversor.UseVisualStyleBackColor = true;
            this.btnConversor.Click += new EventHandler(this.btnConversor_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x13c, 0x45);
            base.Controls.Add(this.btnConversor);
            base.Controls.Add(this.btnImagem);
            base.MaximizeBox = false;
            base.Name = "frmPrincipal";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Impressora SI300";
            base.ResumeLayout(false);
        }
    }
}
