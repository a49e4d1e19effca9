/*
 * Calls the agent's classes inside the test process, with no portal involved. It covers the text
 * export of a data reader, the argument parser, the file logger, the connection strings each
 * database support builds, and the MD5 helper. Only the zero-date test needs the MariaDB database
 * named in Ambiente.
 */
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Oracle.ManagedDataAccess.Client;
using Xunit;

namespace ClientSendDataAgent.Tests
{
    public class RegrasTests
    {
        [Fact]
        public void ToTextFileEscreveCabecalhoAspasSeparadorENulos()
        {
            DataTable t = new DataTable();
            t.Columns.Add("nome", typeof(string));
            t.Columns.Add("valor", typeof(decimal));
            t.Columns.Add("obs", typeof(string));
            t.Rows.Add("diz \"oi\"; tchau", 1.5m, "x;y \"z\"");
            t.Rows.Add(null, null, null);
            string arquivo = Path.GetTempFileName();

            long linhas;
            // The third argument adds the header line; linhas counts data rows only, 2 here.
            t.CreateDataReader().ToTextFile(arquivo, out linhas, true);

            Assert.Equal(2, linhas);
            // The first column, which holds ; and quotes, is quoted with its quotes doubled. In
            // obs the ; becomes a space and the quotes stay as they are. Each null gives an empty
            // field, hence ;; for the second row.
            Assert.Equal(new[] { "nome;valor;obs", "\"diz \"\"oi\"\"; tchau\";1.5;x y \"z\"", ";;" }, File.ReadAllLines(arquivo));
            File.Delete(arquivo);
        }

        [Fact]
        public void ToTextFileQueFalhaNumaLinhaGravaAsAnterioresEFechaOLeitor()
        {
            string arquivo = Path.GetTempFileName();
            using (MySqlConnection conn = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=" + Ambiente.Banco + ";User ID=agent;Password=agent"))
            {
                conn.Open();
                MySqlDataReader rd = new MySqlCommand(Ambiente.ZeroDate, conn).ExecuteReader();
                long linhas;

                // Row 1 is written first, then reading row 2's zero date throws.
                Assert.Throws<MySqlConversionException>(() => rd.ToTextFile(arquivo, out linhas));
                // The reader must be closed even though the export failed.
                Assert.True(rd.IsClosed);
            }
            // The file keeps the row written before the failure.
            Assert.Equal(new[] { "1;1/31/2020 12:00:00 AM" }, File.ReadAllLines(arquivo));
            File.Delete(arquivo);
        }

        [Fact]
        public void ArgumentsLeOsFormatosDeParametro()
        {
            // Covers -key value, --key=value, /key:"value", a flag with no value, a repeated key,
            // single quotes, a value holding a colon, a URL, and a flag at the very end.
            Arguments a = new Arguments(new[] { "-a", "1", "--b=2", "/c:\"3\"", "-d", "-a", "9", "-e", "'x'", "-g", "C:\\dados", "-h", "http://srv/x?a=b", "-f" });

            // The later -a 9 is ignored, so the first value stays.
            Assert.Equal("1", a["a"]);
            Assert.Equal("2", a["b"]);
            Assert.Equal("3", a["c"]);
            // A flag followed by another flag reads as true, as does f at the end of the list.
            Assert.Equal("true", a["d"]);
            Assert.Equal("x", a["e"]);
            // The colons in C:\dados and in the URL stay inside the value instead of splitting it.
            Assert.Equal("C:\\dados", a["g"]);
            Assert.Equal("http://srv/x?a=b", a["h"]);
            Assert.Equal("true", a["f"]);
            // A key never given reads as null.
            Assert.Null(a["i"]);
        }

        [Fact]
        public void LogEmArquivoAcrescentaAsMensagensDeVariasThreads()
        {
            // The file logger writes to this fixed path; deleting it first leaves only this test's
            // lines.
            string arquivo = "D:\\DRAVOFENLog.txt";
            File.Delete(arquivo);

            Parallel.For(0, 100, i => LogHelper.Log(LogHelper.LogTarget.File, "linha " + i));

            // Threads finish in any order, so lines are sorted by the number after the
            // six-character linha prefix, which turns linha 42 into 42. All 100 lines must appear
            // once and whole.
            Assert.Equal(Enumerable.Range(0, 100).Select(i => "linha " + i), File.ReadAllLines(arquivo).OrderBy(l => int.Parse(l.Substring(6))));
            File.Delete(arquivo);
        }

        [Fact]
        public void StringsDeConexaoUsamAPortaQuandoDada()
        {
            // The same data builds each connection string, first without ServicePort and then with
            // it.
            DbProvider.DbConnectionStringData dados = new DbProvider.DbConnectionStringData { HostName = "srv", InitialCatalog = "erp", User = "u", Password = "p" };
            SqlConnectionStringBuilder sqlSemPorta = new SqlConnectionStringBuilder(new SQLServerDbSuport().CreateConnection(dados).ConnectionString);
            MySqlConnectionStringBuilder mySqlSemPorta = new MySqlConnectionStringBuilder(new MySQLServerDbSuport().CreateConnection(dados).ConnectionString);
            dados.ServicePort = 1234;
            SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder(new SQLServerDbSuport().CreateConnection(dados).ConnectionString);
            MySqlConnectionStringBuilder mySql = new MySqlConnectionStringBuilder(new MySQLServerDbSuport().CreateConnection(dados).ConnectionString);
            OracleConnectionStringBuilder oracle = new OracleConnectionStringBuilder { ConnectionString = new OracleDbSuport().CreateConnection(dados).ConnectionString };

            Assert.Equal("srv", sqlSemPorta.DataSource);
            // SQL Server takes the port after a comma in Data Source.
            Assert.Equal("srv,1234", sql.DataSource);
            Assert.Equal(new object[] { "erp", "u", "p" }, new object[] { sql.InitialCatalog, sql.UserID, sql.Password });
            // With no port given, MySQL's builder reports its default of 3306.
            Assert.Equal(3306u, mySqlSemPorta.Port);
            Assert.Equal(new object[] { "srv", 1234u, "erp", "u", "p" }, new object[] { mySql.Server, mySql.Port, mySql.Database, mySql.UserID, mySql.Password });
            // Oracle's data source takes the form host:port/database.
            Assert.Equal(new[] { "srv:1234/erp", "u", "p" }, new[] { oracle.DataSource, oracle.UserID, oracle.Password });
        }

        [Fact]
        public void HashFileDevolveOMd5EmHexadecimal()
        {
            string arquivo = Path.GetTempFileName();
            // WriteAllText writes UTF-8 without a byte order mark, so the file holds exactly the
            // three bytes a, b and c.
            File.WriteAllText(arquivo, "abc");

            // This is the well-known MD5 of abc, written as 32 lower-case hex digits.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Files.HashFile(arquivo));
            File.Delete(arquivo);
        }
    }
}
