/*
 * Checks that the main menu reuses a screen hidden with Voltar, keeping its loaded picture or
 * edited text, and builds a new one after the screen was closed.
 */
namespace WindowsFormsApplication1.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class PrincipalTests : Ui
    {
        [Fact]
        public void BotoesAbremAsTelasEVoltarGuardaAMesmaComSeuEstado()
        {
            frmImagem imagem = this.Abrir<frmImagem>("btnImagem");
            Clicar(imagem, "btnProcurar", this.Bitmap("a.bmp"));
            Clicar(imagem, "btnVoltar");
            Assert.False(imagem.Visible);
            Assert.Same(imagem, this.Abrir<frmImagem>("btnImagem"));
            Assert.Equal(5, ((PictureBox) imagem.Controls["ptbImagem"]).Image.Width);

            frmConversorIni conversor = this.Abrir<frmConversorIni>("btnConversor");
            conversor.Controls["txtConversor"].Text = "[SI300]";
            Clicar(conversor, "btnVoltar");
            Assert.False(conversor.Visible);
            Assert.Same(conversor, this.Abrir<frmConversorIni>("btnConversor"));
            Assert.Equal("[SI300]", conversor.Controls["txtConversor"].Text);

            // Close disposes a form shown with Show, so the next click creates a fresh screen.
            conversor.Close();
            Assert.NotSame(conversor, this.Abrir<frmConversorIni>("btnConversor"));
        }
    }
}
