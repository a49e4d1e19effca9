using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ClientSendDataAgent
{
    /// <summary>
    /// Classe utilitárias para manipulação de arquivos.
    /// </summary>
    public class Files
    {
        /// <summary>
        /// Obtém o Hash de um determinado arquivo.
        /// </summary>
        /// <param name="filePath">Caminho do arquivo.</param>
        /// <returns>Hash do arquivo.</returns>
        public static string HashFile(string filePath)
        {
            // FileShare.Read lets other readers open the file while it is being hashed, but any
            // writer is refused until the stream closes.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return HashFile(fs);
            }
        }

        /// <summary>
        /// Obtém o Hash de um determinado arquivo.
        /// </summary>
        /// <param name="stream">O stream do arquivo.</param>
        /// <returns>O hash do arquivo</returns>
        public static string HashFile(FileStream stream)
        {
            StringBuilder builder = new StringBuilder();
            // A null stream gives an empty string instead of an exception.
            if (stream != null)
            {
                // Rewinding makes the hash cover the whole file, whatever position the caller left
                // the stream at.
                stream.Seek(0, SeekOrigin.Begin);
                using (MD5 md5 = MD5.Create())
                {
                    foreach (byte theByte in md5.ComputeHash(stream))
                    {
                        // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 digest
                        // becomes a 32-character string.
                        builder.Append(theByte.ToString("x2"));
                    }
                }
                // Rewinding again lets the caller read or send the same stream from the start
                // after hashing.
                stream.Seek(0, SeekOrigin.Begin);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Escreve informação binária em um fluxo de informações.
        /// </summary>
        /// <param name="path">Caminho do arquivo.</param>
        /// <param name="bytes">arquivo em bytes.</param>
        [SuppressMessage("Microsoft.Security", "CA2202", Justification = "inner stream closed outside being disposed.")]
        public static void AppendAllBytes(string path, byte[] bytes)
        {
            // FileMode.Append creates the file if it is missing and writes after any existing
            // content.
            using (FileStream stream = new FileStream(path, FileMode.Append))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
