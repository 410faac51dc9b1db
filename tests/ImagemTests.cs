/*
 * Checks the image screen opened from the main menu. Choosing a bitmap shows it in the picture
 * box. Each print button leaves its trace in SI300.txt, the text file that the SI300 class appends
 * printed output to. Escolher prepares the usual case: a 5 by 3 bitmap, picked with Procurar, plus
 * a chosen print type.
 */
namespace WindowsFormsApplication1.Tests
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class ImagemTests : Ui
    {
        // Fields
        private readonly frmImagem imagem;

        // Methods
        public ImagemTests()
        {
            this.imagem = this.Abrir<frmImagem>("btnImagem");
        }

        /// <summary>
        /// Picks imagem.bmp and checks the radio button named tipo, searched through nested
        /// controls; the path is returned so tests can compare it with the printed text.
        /// </summary>
        private string Escolher(string tipo)
        {
            string arquivo = this.Bitmap("imagem.bmp");
            Clicar(this.imagem, "btnProcurar", arquivo);
            ((RadioButton) this.imagem.Controls.Find(tipo, true)[0]).Checked = true;
            return arquivo;
        }

        private static string Papel()
        {
            return File.ReadAllText("SI300.txt");
        }

        [Fact]
        public void ProcurarMostraOBitmapEscolhido()
        {
            Clicar(this.imagem, "btnProcurar", this.Bitmap("a.bmp"));
            PictureBox ptbImagem = (PictureBox) this.imagem.Controls["ptbImagem"];
            Assert.Equal(5, ptbImagem.Image.Width);
            Assert.Equal(3, ptbImagem.Image.Height);
        }

        [Fact]
        public void ImprimirMonocromaticoEnviaOCaminhoComoTexto()
        {
            string arquivo = this.Escolher("rdbMono");
            Assert.Empty(Clicar(this.imagem, "btnimprimir"));
            // Monochrome never calls SI300_iImprimirImagem: the path is wrapped in ibmp tags and
            // printed as text. The sl and gui tags follow on that same line.
            Assert.Equal("<ibmp>" + arquivo + "</ibmp><sl>3</sl><gui></gui>" + Environment.NewLine, Papel());
        }

        [Fact]
        public void ImprimirTonsDeCinzaAvancaSoDepoisDeImprimirAImagem()
        {
            string arquivo = this.Escolher("rdbColor");
            Assert.Empty(Clicar(this.imagem, "btnimprimir"));
            // Grayscale prints the image first, then a separate text line carrying the sl and gui
            // tags.
            Assert.Equal("[imagem] " + arquivo + " 5x3" + Environment.NewLine + "<sl>3</sl><gui></gui>" + Environment.NewLine, Papel());

            // With the file gone, SI300 reports the error and the advance line is skipped, so the
            // paper still holds only the first two lines.
            File.Delete(arquivo);
            Assert.Equal(new[] { "Arquivo não encontrado" }, Clicar(this.imagem, "btnimprimir"));
            Assert.Equal(2, File.ReadAllLines("SI300.txt").Length);
        }

        /// <summary>
        /// Loading into memory maps mono to mode 1 and grayscale to mode 0.
        /// </summary>
        [Theory]
        [InlineData("rdbMono", 1)]
        [InlineData("rdbColor", 0)]
        public void CarregarMemoriaGuardaOModoQueImprimirMemoriaImprime(string tipo, int modo)
        {
            string arquivo = this.Escolher(tipo);
            Assert.Empty(Clicar(this.imagem, "btnLoadMemo"));
            // Loading prints nothing; only the memory print writes a line.
            Assert.False(File.Exists("SI300.txt"));
            Assert.Empty(Clicar(this.imagem, "btnPrintMemo"));
            Assert.Equal("[memoria] " + arquivo + " modo " + modo + Environment.NewLine, Papel());
        }

        [Fact]
        public void SemImagemEDepoisDeLimparPedeUmaImagem()
        {
            PictureBox ptbImagem = (PictureBox) this.imagem.Controls["ptbImagem"];
            Assert.Equal(new[] { "Selecione uma imagem" }, Clicar(this.imagem, "btnimprimir"));
            Assert.Equal(new[] { "Selecione uma imagem" }, Clicar(this.imagem, "btnLoadMemo"));

            this.Escolher("rdbMono");
            Clicar(this.imagem, "btnimprimir");
            Clicar(this.imagem, "btnLimpar");
            // Limpar restores the picture box's InitialImage and forgets the file, so both buttons
            // ask for an image again.
            Assert.Same(ptbImagem.InitialImage, ptbImagem.Image);
            Assert.Equal(new[] { "Selecione uma imagem" }, Clicar(this.imagem, "btnimprimir"));
            Assert.Equal(new[] { "Selecione uma imagem" }, Clicar(this.imagem, "btnLoadMemo"));
            // Only the mono print made before Limpar reached the paper.
            Assert.Single(File.ReadAllLines("SI300.txt"));
        }
    }
}
