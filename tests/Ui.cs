[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Starts the program's main window for each test and drives it as a user would under Mono:
    /// buttons are clicked by name, and the message boxes and file dialogs that a click opens are
    /// answered from a timer while they are up. Each test works in a folder of its own.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        // Fields
        protected readonly string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        protected readonly frmPrincipal principal = new frmPrincipal();

        // Methods
        protected Ui()
        {
            Directory.CreateDirectory(this.pasta);
            File.Delete("SI300.txt");
            this.principal.Show();
        }

        protected T Abrir<T>(string botao) where T : Form
        {
            Clicar(this.principal, botao);
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        protected string Bitmap(string nome)
        {
            string arquivo = Path.Combine(this.pasta, nome);
            using (Bitmap bitmap = new Bitmap(5, 3))
            {
                bitmap.Save(arquivo, ImageFormat.Bmp);
            }
            return arquivo;
        }

        /// <summary>
        /// Clicks the button and answers, in turn, each file dialog with the next path (null
        /// cancels it) and each message box with the next DialogResult (OK when none is next).
        /// Returns the texts of the message boxes.
        /// </summary>
        protected static List<string> Clicar(Form form, string botao, params object[] respostas)
        {
            List<string> mensagens = new List<string>();
            Queue<object> fila = new Queue<object>(respostas);
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.DialogResult == DialogResult.None).ToList())
                    {
                        FieldInfo texto = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (texto != null)
                        {
                            mensagens.Add((string) texto.GetValue(dialogo));
                            dialogo.DialogResult = ((fila.Count > 0) && (fila.Peek() is DialogResult)) ? ((DialogResult) fila.Dequeue()) : DialogResult.OK;
                        }
                        else if (dialogo.AcceptButton != null)
                        {
                            string caminho = (string) fila.Dequeue();
                            if (caminho == null)
                            {
                                dialogo.DialogResult = DialogResult.Cancel;
                            }
                            else
                            {
                                dialogo.Controls.OfType<ComboBox>().Single(c => (c.GetType() == typeof(ComboBox)) && (c.DropDownStyle == ComboBoxStyle.DropDown)).Text = caminho;
                                ((Button) dialogo.AcceptButton).PerformClick();
                            }
                        }
                    }
                };
                timer.Start();
                ((Button) form.Controls.Find(botao, true)[0]).PerformClick();
            }
            Assert.Empty(fila);
            return mensagens;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Directory.Delete(this.pasta, true);
        }
    }
}
