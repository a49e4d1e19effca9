/*
 * Writes each row of a DbDataReader to a delimited text file, optionally preceded by a header line
 * of column names, and returns the number of data rows written. Values are formatted with the
 * given culture. Text fields get their quotes doubled and are wrapped in quotes when they contain
 * the separator. The last column instead has any separator replaced by spaces. The reader is
 * closed and the file flushed and closed even when writing throws.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ClientSendDataAgent
{
    /// <summary>
    /// Classe extensora para DataReader.
    /// </summary>
    public static class ToTextFileExtensions
    {
        /// <summary>
        /// Converte um dataReader para texto.
        /// </summary>
        /// <param name="dataReader">Instancia do DataReader.</param>
        /// <param name="FilePath">Caminho do arquivo de texto.</param>
        /// <param name="rows">Quantidade de linhas gravadas.</param>
        /// <param name="includeHeaderAsFirstRow">Inclui o cabeçalho na primeira linha.</param>
        /// <param name="separator">Caractere de separação dos arquivos.</param>
        /// <param name="ci">Cultura utilizada na conversão dos valores.</param>
        public static void ToTextFile(this DbDataReader dataReader, string FilePath, out long rows, bool includeHeaderAsFirstRow = false, string separator = ";", CultureInfo ci = null)
        {
            rows = 0;

            if (ci == null)
            {
                // With the default en-us culture, decimals are written with a period, e.g. 1.5
                // becomes "1.5".
                ci = new CultureInfo("en-us");
            }

            // This constructor overwrites any existing file at FilePath rather than appending.
            StreamWriter writer = new StreamWriter(FilePath);
            StringBuilder oLine = null;
            try
            {
                if (includeHeaderAsFirstRow)
                {
                    oLine = new StringBuilder();

                    for (int iFld = 0; iFld < dataReader.FieldCount; iFld++)
                    {
                        // A column with a null name leaves an empty header cell between
                        // separators.
                        if (dataReader.GetName(iFld) != null)
                        {
                            oLine.Append(dataReader.GetName(iFld));
                        }

                        if (iFld < dataReader.FieldCount - 1)
                        {
                            oLine.Append(separator);
                        }
                    }

                    writer.WriteLine(oLine);
                }

                while (dataReader.Read())
                {
                    oLine = new StringBuilder();

                    // Every column except the last goes through this loop, and each one is
                    // followed by a separator.
                    for (int iFld = 0; iFld < dataReader.FieldCount - 1; iFld++)
                    {
                        // A database null writes nothing, so it appears as an empty field.
                        if (dataReader.IsDBNull(iFld) == false)
                        {
                            string val = Convert.ToString(dataReader.GetValue(iFld), ci);

                            if (dataReader.GetFieldType(iFld) == typeof(String))
                            {
                                // Example with separator ";": a;"b" first becomes a;""b"", then is
                                // wrapped as "a;""b""".
                                if (val.IndexOf("\"") >= 0)
                                {
                                    val = val.Replace("\"", "\"\"");
                                }

                                if (val.IndexOf(separator) >= 0)
                                {
                                    val = '"' + val + '"';
                                }
                            }

                            oLine.Append(val);
                        }

                        if (iFld < dataReader.FieldCount - 1)
                        {
                            oLine.Append(separator);
                        }
                    }

                    // Último campo: o separador é substituído por espaço
                    if (dataReader.IsDBNull(dataReader.FieldCount - 1) == false)
                    {
                        string readerString = Convert.ToString(dataReader.GetValue(dataReader.FieldCount - 1), ci);
                        // Example: a last-column value x;y is written as x y, without quoting.
                        readerString = readerString.Replace(separator, " ");
                        oLine.Append(readerString);
                    }

                    writer.WriteLine(oLine);
                    // Only data rows are counted; the header line is not.
                    rows++;
                }
            }
            finally
            {
                // The caller's reader is always closed here, so it can't be read again after this
                // call.
                dataReader.Close();
                oLine = null;
                writer.Flush();
                writer.Close();
            }
        }
    }
}
