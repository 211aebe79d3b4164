/*
 * Wraps MySQL access around one connection string that the constructors build and every query
 * method reads afresh on each call, opening its own short-lived connection or data adapter.
 * Statement values are bound positionally as @0, @1, ... through Bind, and table or column names
 * are backtick-quoted by QuoteIdentifier. Failures are mostly caught, appended with a timestamp to
 * log.txt under a subfolder of the local application data folder by WriteFile, echoed to the
 * console, and turned into false, an empty string or an empty table. The class also carries text
 * helpers for phone numbers, digits and quotes, file reading, and reading a network adapter's MAC
 * address.
 */
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using System.IO;

namespace mysql_db
{
    public class db_connection
    {
        /// <summary>
        /// Public, so callers can replace it after construction; later calls use whatever value it
        /// holds then.
        /// </summary>
        public string conn_string = "";
        //define the port
        int port = 3306;
        //define the folder holding the error log files
        string temp_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

        //constructor to define server connection
        public db_connection(string server, string user_id, string database)
        {
            // Any exception here, including failure to create the log folder, is only logged, so
            // the object can still be built with a usable connection string.
            try
            {
                conn_string = "server=" + server + ";";
                conn_string = conn_string + "user id=" + user_id + ";";
                conn_string = conn_string + "database=" + database + ";";
                conn_string = conn_string + "port=" + port.ToString() + ";";

                // The log folder is created here because WriteFile opens files in it without
                // creating directories.
                if (!Directory.Exists(temp_path + @"\allaria"))
                    Directory.CreateDirectory(temp_path + @"\allaria");
            }
            catch (Exception ex)
            {
                // If the folder could not be created, this write fails too and WriteFile only
                // prints the error.
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
            }
        }

        //constructor to define server connection
        public db_connection(string server, string user_id, string password, string database)
        {
            try
            {
                conn_string = "server=" + server + ";";
                conn_string = conn_string + "user id=" + user_id + ";";
                conn_string = conn_string + "password=" + password + ";";
                conn_string = conn_string + "database=" + database + ";";
                conn_string = conn_string + "port=" + port.ToString() + ";";

                if (!Directory.Exists(temp_path + @"\allaria"))
                    Directory.CreateDirectory(temp_path + @"\allaria");
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
            }
        }

        //Using connection string
        public db_connection(string connection_string)
        {
            try
            {
                // The port entry comes first and the caller's string follows it unchanged.
                conn_string = "port=" + port.ToString() + ";" + connection_string;

                if (!Directory.Exists(temp_path + @"\allaria"))
                    Directory.CreateDirectory(temp_path + @"\allaria");
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
            }
        }

        //destructor method
        ~db_connection()
        {

        }

        //method to check whether connection is available
        public bool Connected()
        {
            // Only MySqlException is caught, so other exceptions, such as a malformed connection
            // string, reach the caller.
            try
            {
                MySqlConnection conn = new MySqlConnection();
                conn.ConnectionString = conn_string;

                // A successful Open is the whole test; no statement is run.
                conn.Open();

                conn.Dispose();
                conn.Close();
                return true;
            }
            catch (MySqlException er)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + er.Message);
                Console.WriteLine("Error:" + er.Message);
                return false;
            }
        }

        //method to rest connection details
        public string reset_conn()
        {
            return "http://www.reset.example/account/reset.php?code=";
        }

        //method to execute a non query statement, with its values bound to @0, @1, ...
        public bool Execute(string sql, params object[] values)
        {
            // As in Connected, only MySqlException is logged and turned into false; other
            // exceptions propagate.
            try
            {
                // The connection and the command are released whether the statement runs or fails.
                using (MySqlConnection conn = new MySqlConnection())
                {
                    conn.ConnectionString = conn_string;

                    conn.Open();

                    using (MySqlCommand comm = new MySqlCommand(sql, conn))
                    {
                        // Binding must happen before execution so that every @n placeholder in the
                        // statement has a value.
                        Bind(comm, values);
                        comm.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (MySqlException ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
                return false;
            }
        }
        //binds the values of a statement to @0, @1, ...
        private static void Bind(MySqlCommand comm, object[] values)
        {
            // Names follow array position, so for values ("a", null) @0 gets "a" and @1 gets
            // DBNull.Value, since a plain null would not bind as SQL NULL.
            for (int i = 0; i < values.Length; i++)
                comm.Parameters.AddWithValue("@" + i, values[i] ?? DBNull.Value);
        }

        //mthod to log errors
        public void Log_Error(string system, string error)
        {
            // The system name becomes the file name prefix, so system "sms" writes to sms_log.txt
            // in the same folder as log.txt.
            WriteFile(temp_path + @"\allaria\" + system + "_log.txt", DateTime.Now.ToString() + ": " + error);
        }

        //method to fetch a single value, with the statement's values bound to @0, @1, ...
        public string get_value(string sql, params object[] values)
        {
            string value = "";
            try
            {
                DataTable tbl = new DataTable();

                MySqlDataAdapter da = new MySqlDataAdapter(sql, conn_string);
                Bind(da.SelectCommand, values);
                da.Fill(tbl);
                da.Dispose();

                // The value is read from the first column of the last row, so several rows yield
                // the final one. An empty result gives index -1, which throws and is caught, so
                // the method returns "".
                value = tbl.Rows[tbl.Rows.Count - 1][0].ToString();

                tbl.Dispose();
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
                value = "";
            }
            return value;
        }

        //method to fetch the next auto increment value of a table
        public string Auto_Increment(string _table)
        {
            string value = "";
            try
            {
                DataTable tbl = new DataTable();

                // The table name is bound as a LIKE pattern, so % or _ in it act as wildcards and
                // several tables may match; the last matching row is read.
                MySqlDataAdapter da = new MySqlDataAdapter("SHOW TABLE STATUS LIKE @table", conn_string);
                da.SelectCommand.Parameters.AddWithValue("@table", _table ?? "");
                da.Fill(tbl);
                da.Dispose();

                // A missing row or column throws and is caught, giving "". A NULL Auto_increment
                // becomes "" through ToString.
                value = tbl.Rows[tbl.Rows.Count - 1]["Auto_increment"].ToString();
                tbl.Dispose();
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
                value = "";
            }
            return value;
        }
        
        //method to check whether value already exists
        public bool there_exist(string sql, string value)
        {
            bool exists = false;
            try
            {
                DataTable tbl = new DataTable();

                MySqlDataAdapter da = new MySqlDataAdapter(sql, conn_string);
                da.Fill(tbl);
                da.Dispose();

                // Every row's first column is compared case-insensitively to value; the loop does
                // not stop at the first match, and the result only flips to true.
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    // A null value throws here and is caught, so the method returns false.
                    if (tbl.Rows[i][0].ToString().ToLower() == value.ToLower())
                    {
                        exists = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
                exists = false;
            }
            return exists;
        }

        //method to check whether value already exists
        public bool there_exist(string db_table, string db_field, string value)
        {
            try
            {
                DataTable tbl = new DataTable();

                string field = QuoteIdentifier(db_field);
                // Table and field go through QuoteIdentifier, so only the value travels as a
                // parameter; any returned row means the value exists.
                MySqlDataAdapter da = new MySqlDataAdapter("Select  " + field + " From " + QuoteIdentifier(db_table) + " Where " + field + " = @value", conn_string);
                // A null value is searched as an empty string.
                da.SelectCommand.Parameters.AddWithValue("@value", value ?? "");
                da.Fill(tbl);
                da.Dispose();

                if (tbl.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine("Error:" + ex.Message);
                return false;
            }
        }

        //quotes a (possibly schema-qualified) table or column name for use in a statement
        private static string QuoteIdentifier(string name)
        {
            // Splitting on '.' lets "db.table" become two parts; a null name yields a single empty
            // part, giving ``.
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // Already quoted parts are unwrapped first so they are not quoted twice:
                // "db.`my``t`" becomes "db" and "my`t", then "`db`.`my``t`".
                if (part.Length > 1 && part.StartsWith("`") && part.EndsWith("`"))
                    part = part.Substring(1, part.Length - 2).Replace("``", "`");
                // Inner backticks are doubled, which is how MySQL escapes them inside a quoted
                // identifier.
                parts[i] = "`" + part.Replace("`", "``") + "`";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// Runs a query with positional values and returns its rows; on failure the table is
        /// returned as it stands and the statement is printed to the console with the error.
        /// </summary>
        public DataTable fetch_data(string sql, params object[] values)
        {
            DataTable tbl = new DataTable();

            try
            {
                MySqlDataAdapter da = new MySqlDataAdapter(sql, conn_string);
                Bind(da.SelectCommand, values);
                da.Fill(tbl);
                da.Dispose();

                return tbl;
            }
            catch (Exception ex)
            {
                WriteFile(temp_path + @"\allaria\log.txt", DateTime.Now.ToString() + ": " + ex.Message);
                Console.WriteLine(sql);
                Console.WriteLine("Error:" + ex.Message);
                return tbl;
            }
        }

        //this function extracts the number portion from an phone number
        public string is_phone_number(string phone_number)
        {
            try
            {
                // Every non-digit is dropped, so "0712 345-678" becomes "0712345678".
                phone_number = string.Join("", Regex.Split(phone_number, @"[^\d]"));
                // Fewer than nine digits never forms a number; null input throws in Regex.Split
                // and is caught, returning "".
                if (phone_number.Length < 9) return "";
                // A 12-digit string is accepted only when it starts with 254, and gets a leading
                // "+".
                if (phone_number.Length == 12)
                {
                    if (phone_number.StartsWith("254"))
                        return "+" + phone_number;
                    else
                        return "";
                }
                // A 10-digit string loses its first digit before the prefix: "0712345678" gives
                // "+254712345678".
                if (phone_number.Length == 10)
                    return "+254" + phone_number.Substring(1, phone_number.Length - 1);
                // Nine digits are taken as the number without a prefix and get "+254" added.
                if (phone_number.Length == 9)
                    return "+254" + phone_number;
                if (phone_number.Length == 13)
                {
                    if (!phone_number.StartsWith("+"))
                        return "";
                    else
                        return phone_number;
                }

                // Lengths 11 and 14 or more are rejected.
                return "";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        //this function returns the MAC address of an active physical network interface
        public string getMacAddress()
        {
            try
            {
                string MAC = "";
                // The loop keeps overwriting MAC, so the last interface that passes the checks
                // wins; none passing gives "".
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // The description checks are case-sensitive, so "virtual" in lower case is not
                    // excluded.
                    if ((nic.OperationalStatus == OperationalStatus.Up) && (!nic.Description.Contains("Virtual")) && (!nic.Description.Contains("Pseudo")))
                    {
                        if (nic.GetPhysicalAddress().ToString() != "")
                        {
                            MAC = nic.GetPhysicalAddress().ToString();
                        }
                    }

                }
                return MAC;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                return "";
            }
        }

        //this function fix a common problem of apostrophes '
        public string sql_check(string stmnt)
        {
            string statement = "";
            try
            {
                // Each single quote or backslash is prefixed with a backslash, so it's becomes
                // it\'s; a null statement throws, is caught, and yields "".
                for (int i = 0; i < stmnt.Length; i++)
                {
                    try
                    {
                        if (stmnt.Substring(i, 1) == "'" || stmnt.Substring(i, 1) == "\\")
                            statement = statement + "\\" + stmnt.Substring(i, 1);
                        else
                            statement = statement + stmnt.Substring(i, 1);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex1)
            {
                Console.WriteLine(ex1.Message);
            }
            return statement;
        }

        //this function extracts the number portion from an SMS
        public string extract_numbers(string text)
        {

            try
            {
                // Like is_phone_number's first step but with no length checks, so "Pay 1,200 now"
                // gives "1200".
                return string.Join("", Regex.Split(text, @"[^\d]"));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        //method to read the first line from the defined filepath
        public string ReadFile(string filename)
        {
            try
            {
                // A missing file throws and is caught, giving "".
                FileStream myReadFile = new FileStream(filename, FileMode.Open, FileAccess.Read);
                StreamReader strRead = new StreamReader(myReadFile);
                // For an empty file ReadLine returns null, so the result is null rather than "".
                string myData = strRead.ReadLine();
                strRead.Close();

                return myData;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        //method to read entire file from the defined filepath
        public string ReadFileToEnd(string filename)
        {
            try
            {
                FileStream myReadFile = new FileStream(filename, FileMode.Open, FileAccess.Read);
                StreamReader strRead = new StreamReader(myReadFile);
                string myData = strRead.ReadToEnd();
                strRead.Close();

                return myData;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        //method to write a new line into the defined filepath
        public bool WriteFile(string filename, string text)
        {
            try
            {
                // Append mode creates the file if it doesn't exist and otherwise adds to its end,
                // but the folder must already exist.
                FileStream myWriteFile = new FileStream(filename, FileMode.Append, FileAccess.Write);
                StreamWriter wrtWrite = new StreamWriter(myWriteFile);
                wrtWrite.WriteLine(text);
                // Closing the writer flushes the line and closes the underlying stream; an
                // exception before this point leaves the stream open.
                wrtWrite.Close();

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

    }
}
