/*
 * Tests the program's shared database connection against a live server. Every test gets a fresh
 * t_conn table: the constructor drops and recreates it, and Dispose drops it again. Because of
 * that, ids start at 1 in each test, and the expected values depend on it. The tests use the same
 * table name and the same connection object, so they rely on parallel test runs being turned off
 * for the whole assembly.
 */
using System;
using System.IO;
using hospital.Shared;
using mysql_db;
using Xunit;

public class DbConnectionTests : IDisposable
{
    /// <summary>
    /// This is the program's own shared connection, so the tests exercise the instance the screens
    /// use rather than a new one.
    /// </summary>
    private readonly db_connection conn = functions.conn;

    public DbConnectionTests()
    {
        // The drop comes first so that a table left behind by an aborted run does not make CREATE
        // fail.
        conn.Execute("DROP TABLE IF EXISTS t_conn");
        conn.Execute("CREATE TABLE t_conn (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(32))");
    }

    public void Dispose()
    {
        conn.Execute("DROP TABLE IF EXISTS t_conn");
    }

    [Fact]
    public void Constructors_connect_only_with_the_password()
    {
        Assert.True(new db_connection(functions.server, "root", functions.password, functions.db_name).Connected());
        Assert.True(new db_connection("server=localhost;user id=root;password=" + functions.password + ";database=hospital").Connected());
        // This overload takes server, user and database with no password, and the test expects it
        // not to connect.
        Assert.False(new db_connection(functions.server, "root", functions.db_name).Connected());
    }

    [Fact]
    public void Execute_binds_values_and_reports_bad_sql()
    {
        Assert.True(conn.Execute("Insert Into t_conn(name) Values(@0)", "O'Brien"));
        Assert.True(conn.Execute("Insert Into t_conn(name) Values('" + conn.sql_check("a\\b'c") + "')"));
        Assert.Equal("a\\b'c", conn.get_value("Select name From t_conn Where id = @0", 2));
        // An unknown column makes the server reject the statement; Execute is expected to answer
        // false rather than throw, both with and without parameters.
        Assert.False(conn.Execute("Insert Into t_conn(nothing) Values(1)"));
        Assert.False(conn.Execute("Insert Into t_conn(nothing) Values(@0)", 1));

        // A statement that fails on the server releases its connection: twenty of them leave no more open.
        string sql = "Select VARIABLE_VALUE From information_schema.GLOBAL_STATUS Where VARIABLE_NAME = 'THREADS_CONNECTED'";
        // Other clients may connect meanwhile, so the check allows up to four extra connections
        // rather than demanding an exact count.
        double open = functions.Val(conn.get_value(sql));
        // Id 1 already exists, so every one of these inserts fails on the duplicate primary key.
        for (int i = 0; i < 20; i++) conn.Execute("Insert Into t_conn(id) Values(1)");
        Assert.True(functions.Val(conn.get_value(sql)) < open + 5);
    }

    [Fact]
    public void get_value_reads_the_last_row_and_answers_empty_on_no_rows()
    {
        conn.Execute("Insert Into t_conn(name) Values('first'), ('last')");
        // The query returns two rows, and get_value is expected to give the value from the last
        // one.
        Assert.Equal("last", conn.get_value("Select name From t_conn Order By id"));
        Assert.Equal("", conn.get_value("Select name From t_conn Where id = 99"));
        Assert.Equal("", conn.get_value("Select name From t_conn Where name = @0", "none"));
    }

    [Fact]
    public void fetch_data_fills_a_table_and_answers_an_empty_one_on_error()
    {
        conn.Execute("Insert Into t_conn(name) Values('a'), ('b')");
        Assert.Equal(2, conn.fetch_data("Select * From t_conn").Rows.Count);
        Assert.Equal(1, conn.fetch_data("Select * From t_conn Where name = @0", "b").Rows.Count);
        // A missing table is expected to yield an empty table with zero rows, not an exception.
        Assert.Equal(0, conn.fetch_data("Select * From no_such_table").Rows.Count);
    }

    [Fact]
    public void there_exist_ignores_case_and_Auto_Increment_gives_the_next_id()
    {
        conn.Execute("Insert Into t_conn(name) Values('Admin')");
        // Matching ignores case, so "ADMIN" finds the stored 'Admin'.
        Assert.True(conn.there_exist("Select name From t_conn", "ADMIN"));
        Assert.False(conn.there_exist("Select name From t_conn", "guest"));
        Assert.True(conn.there_exist("t_conn", "name", "Admin"));
        Assert.False(conn.there_exist("t_conn", "name", "guest"));
        // One row has been inserted, so the next auto-increment value comes back as the string
        // "2".
        Assert.Equal("2", conn.Auto_Increment("t_conn"));
    }

    [Fact]
    public void is_phone_number_reads_the_kenyan_forms()
    {
        Assert.Equal("+254712345678", conn.is_phone_number("712345678"));
        Assert.Equal("+254712345678", conn.is_phone_number("0712 345 678"));
        Assert.Equal("+254712345678", conn.is_phone_number("254712345678"));
        // Twelve digits without the 254 prefix, thirteen digits after +254, and a five-digit
        // number are all rejected with "".
        Assert.Equal("", conn.is_phone_number("123712345678"));
        Assert.Equal("", conn.is_phone_number("+2547123456789"));
        Assert.Equal("", conn.is_phone_number("12345"));
    }

    [Fact]
    public void Text_and_file_helpers()
    {
        Assert.Equal("1200", conn.extract_numbers("Ksh 1,200 paid"));
        Assert.StartsWith("http", conn.reset_conn());
        Assert.Matches("^[0-9A-F]*$", conn.getMacAddress());
        string file = Path.GetTempFileName();
        // GetTempFileName creates an empty file, and each WriteFile appends one line: ReadFile
        // returns only the first line, while ReadFileToEnd returns both lines with their newlines.
        Assert.True(conn.WriteFile(file, "one"));
        conn.WriteFile(file, "two");
        Assert.Equal("one", conn.ReadFile(file));
        Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, conn.ReadFileToEnd(file));
        Assert.Equal("", conn.ReadFile(file + ".missing"));
        conn.Log_Error("billing", "no paper");
        // Log_Error is expected to append to a per-module log file under the local application
        // data folder, named after the module.
        string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "allaria", "billing_log.txt");
        Assert.Contains("no paper", File.ReadAllText(log));
    }
}
