// Stand-in for the SI300 printer's own library (a device, not rebuilt here). It prints on "paper",
// the text file SI300.txt in the current directory: each printing call appends what it prints.
namespace Brasator
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public static class SI300
    {
        // Fields
        private const int ArquivoInexistente = -1;
        private const int ArquivoNaoBitmap = -2;
        private const int MemoriaVazia = -3;
        private const string Papel = "SI300.txt";
        private static string memoriaArquivo;
        private static int memoriaModo;

        // Methods
        public static void AnalisaErro(int ret)
        {
            string mensagem;
            switch (ret)
            {
                case ArquivoInexistente:
                    mensagem = "Arquivo não encontrado";
                    break;
                case ArquivoNaoBitmap:
                    mensagem = "O arquivo não é um bitmap";
                    break;
                case MemoriaVazia:
                    mensagem = "Nenhuma imagem carregada na memória";
                    break;
                default:
                    return;
            }
            MessageBox.Show(mensagem, "Resposta do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private static void Imprime(string texto)
        {
            File.AppendAllText(Papel, texto + Environment.NewLine);
        }

        public static int SI300_iCarregarBMPMemoria(string arquivo, int modo)
        {
            Size tamanho;
            int ret = VerificaBitmap(arquivo, out tamanho);
            if (ret == 1)
            {
                memoriaArquivo = arquivo;
                memoriaModo = modo;
            }
            return ret;
        }

        public static int SI300_iImprimirBMPMemoria()
        {
            if (memoriaArquivo == null)
            {
                return MemoriaVazia;
            }
            Imprime("[memoria] " + memoriaArquivo + " modo " + memoriaModo);
            return 1;
        }

        public static int SI300_iImprimirImagem(string arquivo)
        {
            Size tamanho;
            int ret = VerificaBitmap(arquivo, out tamanho);
            if (ret == 1)
            {
                Imprime("[imagem] " + arquivo + " " + tamanho.Width + "x" + tamanho.Height);
            }
            return ret;
        }

        public static int SI300_iImprimirTexto(string texto, int n)
        {
            Imprime(texto);
            return 1;
        }

        private static int VerificaBitmap(string arquivo, out Size tamanho)
        {
            tamanho = Size.Empty;
            if (!File.Exists(arquivo))
            {
                return ArquivoInexistente;
            }
            try
            {
                using (Bitmap bitmap = new Bitmap(arquivo))
                {
                    if (!bitmap.RawFormat.Equals(ImageFormat.Bmp))
                    {
                        return ArquivoNaoBitmap;
                    }
                    tamanho = bitmap.Size;
                }
            }
            catch (ArgumentException)
            {
                return ArquivoNaoBitmap;
            }
            return 1;
        }
    }
}
