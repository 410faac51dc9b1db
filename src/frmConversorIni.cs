/*
 * A Windows Forms editor for one existing .ini text file. Abrir reads the whole chosen file into
 * the multiline box and unlocks it. Salvar writes the box's text back over that file, keeping its
 * creation time. Limpar and a finished save lock the box again. The handlers share ender (the
 * path) and hab (whether saving is allowed), so Salvar writes only after a successful Abrir.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmConversorIni : Form
    {
        // Fields
        private Button btnAbrir;
        private Button btnLimpar;
        private Button btnSalvar;
        private Button btnVoltar;
        private IContainer components;
        /// <summary>
        /// Set only by btnAbrir_Click; Limpar and a save leave it holding the last opened path.
        /// </summary>
        private string ender;
        /// <summary>
        /// True only between a successful Abrir and the next Limpar, save or cancelled Abrir.
        /// </summary>
        private bool hab;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TextBox txtConversor;

        // Methods
        public frmConversorIni()
        {
            this.InitializeComponent();
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "txt files (*.ini)|*.ini|All files (*.*)|*.*";
            dialog.FileName = "CONVERSOR.ini";
            // The dialog returns OK only for a file that exists, so the StreamReader below gets a
            // real path.
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = false;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.ender = dialog.FileName;
                StreamReader reader = new StreamReader(dialog.FileName);
                this.txtConversor.Text = reader.ReadToEnd();
                reader.Close();
                this.txtConversor.ReadOnly = false;
                this.hab = true;
            }
            else
            {
                // A cancelled dialog also blocks saving, even if text from an earlier file is
                // still shown.
                this.hab = false;
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            this.txtConversor.Text = "";
            this.hab = false;
            this.txtConversor.ReadOnly = true;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (this.hab)
            {
                // The creation time is read before the delete so it can be put back afterwards.
                DateTime creationTime = Directory.GetCreationTime(this.ender);
                File.Delete(this.ender);
                // The file was just deleted, so AppendText creates a new, empty one and the text
                // replaces the old contents.
                TextWriter writer = File.AppendText(this.ender);
                writer.Write(this.txtConversor.Text);
                writer.Close();
                File.SetCreationTime(this.ender, creationTime);
                File.SetLastWriteTime(this.ender, DateTime.Now);
                MessageBox.Show("Arquivo Salvo com Sucesso !", "Resposta do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult result = MessageBox.Show("Para que as alterações tenha efeito reinicie o Aplicativo! \nDeseja Fechar o Aplicativo ?", "Resposta do Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    Application.Exit();
                }
                if (result == DialogResult.No)
                {
                    this.txtConversor.Text = "";
                }
                // Both answers end here, so another Abrir is needed before the next save.
                this.hab = false;
                this.txtConversor.ReadOnly = true;
                this.btnAbrir.Focus();
            }
            else
            {
                MessageBox.Show("Selecione um Arquivo", "Resposta do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.btnAbrir.Focus();
            }
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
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
        /// Wires each button to its handler; txtConversor starts ReadOnly, which matches hab
        /// starting false.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmConversorIni));
            this.btnAbrir = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.txtConversor = new TextBox();
            this.btnSalvar = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.btnLimpar = new Button();
            this.btnVoltar = new Button();
            base.SuspendLayout();
            this.btnAbrir.FlatStyle = FlatStyle.Flat;
            this.btnAbrir.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnAbrir.Location = new Point(12, 0x176);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new Size(0x59, 0x24);
            this.btnAbrir.TabIndex = 0;
            this.btnAbrir.Text = "&Abrir";
            this.btnAbrir.UseVisualStyleBackColor = true;
            this.btnAbrir.Click += new EventHandler(this.btnAbrir_Click);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.txtConversor.Location = new Point(13, 13);
            this.txtConversor.Multiline = true;
            this.txtConversor.Name = "txtConversor";
            this.txtConversor.ReadOnly = true;
            this.txtConversor.Size = new Size(0x1ac, 0x163);
            this.txtConversor.TabIndex = 1;
            this.btnSalvar.FlatStyle = FlatStyle.Flat;
            this.btnSalvar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSalvar.Location = new Point(0x81, 0x176);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(0x56, 0x24);
            this.btnSalvar.TabIndex = 1;
            this.btnSalvar.Text = "&Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            this.btnLimpar.FlatStyle = FlatStyle.Flat;
            this.btnLimpar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnLimpar.Location = new Point(0xed, 0x176);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new Size(90, 0x24);
            this.btnLimpar.TabIndex = 2;
            this.btnLimpar.Text = "&Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new EventHandler(this.btnLimpar_Click);
            this.btnVoltar.FlatStyle = FlatStyle.Flat;
            this.btnVoltar.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnVoltar.Location = new Point(0x160, 0x176);
            this.btnVoltar.Name = "btnVoltar";
            this.btnVoltar.Size = new Size(0x59, 0x24);
            this.btnVoltar.TabIndex = 3;
            this.btnVoltar.Text = "&Voltar";
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Click += new EventHandler(this.btnVoltar_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c5, 0x1a6);
            base.Controls.Add(this.btnVoltar);
            base.Controls.Add(this.btnLimpar);
            base.Controls.Add(this.btnSalvar);
            base.Controls.Add(this.txtConversor);
            base.Controls.Add(this.btnAbrir);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "frmConversorIni";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Conversor.ini";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
