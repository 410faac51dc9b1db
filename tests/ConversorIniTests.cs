/*
 * Checks the ini editor screen opened from the main menu. Opening a file fills the text box and
 * makes it editable. Saving writes the text back exactly as typed, then empties and locks the box.
 * Without an open file, saving gives only the prompt to select one. Each test starts from a
 * CONVERSOR.ini in pasta that holds a two-line Conversor section.
 */
namespace WindowsFormsApplication1.Tests
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class ConversorIniTests : Ui
    {
        // Fields
        private readonly frmConversorIni conversor;
        private readonly string ini;
        private readonly TextBox txtConversor;

        // Methods
        public ConversorIniTests()
        {
            // xUnit builds a new instance for every test, so the ini file is rewritten each time
            // and a save in one test never reaches another.
            this.conversor = this.Abrir<frmConversorIni>("btnConversor");
            this.txtConversor = (TextBox) this.conversor.Controls["txtConversor"];
            this.ini = Path.Combine(this.pasta, "CONVERSOR.ini");
            File.WriteAllText(this.ini, "[Conversor]\r\nPorta=COM1\r\n");
        }

        [Fact]
        public void AbrirPoeOTextoNaCaixaEALibera()
        {
            Clicar(this.conversor, "btnAbrir", this.ini);
            Assert.Equal("[Conversor]\r\nPorta=COM1\r\n", this.txtConversor.Text);
            Assert.False(this.txtConversor.ReadOnly);
        }

        [Fact]
        public void SalvarGravaOTextoComoEstaELimpaACaixa()
        {
            Clicar(this.conversor, "btnAbrir", this.ini);
            this.txtConversor.Text = "[Conversor]\r\nPorta=COM2";
            // Dating the file back makes the timestamp check below prove the save rewrote it;
            // antes leaves two seconds of slack.
            File.SetLastWriteTime(this.ini, new DateTime(2020, 1, 1));
            DateTime antes = DateTime.Now.AddSeconds(-2);
            // The first string is the success message; answering No keeps the program running,
            // while Yes closes it, as the last test shows.
            Assert.Equal("Arquivo Salvo com Sucesso !", Clicar(this.conversor, "btnSalvar", DialogResult.OK, DialogResult.No)[0]);
            Assert.Equal("[Conversor]\r\nPorta=COM2", File.ReadAllText(this.ini));
            Assert.True(File.GetLastWriteTime(this.ini) >= antes);
            Assert.Equal("", this.txtConversor.Text);
            Assert.True(this.txtConversor.ReadOnly);

            // Reopening and saving without edits must leave the file exactly as saved, with no
            // newline added at the end.
            Clicar(this.conversor, "btnAbrir", this.ini);
            Clicar(this.conversor, "btnSalvar", DialogResult.OK, DialogResult.No);
            Assert.Equal("[Conversor]\r\nPorta=COM2", File.ReadAllText(this.ini));
        }

        [Fact]
        public void SalvarSemArquivoAbertoPedeUmArquivo()
        {
            Assert.Equal(new[] { "Selecione um Arquivo" }, Clicar(this.conversor, "btnSalvar"));
            Clicar(this.conversor, "btnAbrir", this.ini);
            // Opening with null after a file was open leaves the screen with no file, so saving
            // asks for one again.
            Clicar(this.conversor, "btnAbrir", (object) null);
            Assert.Equal(new[] { "Selecione um Arquivo" }, Clicar(this.conversor, "btnSalvar"));

            Clicar(this.conversor, "btnAbrir", this.ini);
            // Limpar also forgets the file: the box empties and locks, saving asks for a file, and
            // the ini keeps its first content.
            Clicar(this.conversor, "btnLimpar");
            Assert.Equal("", this.txtConversor.Text);
            Assert.True(this.txtConversor.ReadOnly);
            Assert.Equal(new[] { "Selecione um Arquivo" }, Clicar(this.conversor, "btnSalvar"));
            Assert.Equal("[Conversor]\r\nPorta=COM1\r\n", File.ReadAllText(this.ini));
        }

        [Fact]
        public void SalvarRespondidoSimFechaOPrograma()
        {
            Clicar(this.conversor, "btnAbrir", this.ini);
            Clicar(this.conversor, "btnSalvar", DialogResult.OK, DialogResult.Yes);
            // Yes ends the whole application, so no form stays open, the main menu included.
            Assert.Empty(Application.OpenForms);
            // Application.Exit leaves a quit message behind that would end the next dialog at once.
            Application.DoEvents();
        }
    }
}
