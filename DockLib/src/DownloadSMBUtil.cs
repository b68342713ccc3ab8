/*
 * Exports the rows of a SQLite "logs" table to either a CSV text file or an Excel sheet,
 * converting distances stored in metres to miles and kilometres. ProcessSMB normalises its
 * arguments, picks the writer from the filter value and turns an uncaught exception into error
 * code 2. Each writer returns 0 when at least one row was written, 1 when no row was read and 2 on
 * failure, and reports the outcome through DocUtils.UpdateSQLLiteAnalytics. Both writers shape
 * their output by the table's column count: three, four, or more.
 */
using System;
using System.IO;
using System.ServiceModel;
using Gtk;
using System.Diagnostics;
using Mono.Unix;
using Mono.Unix.Native;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.Common;

namespace DockLib
{
    public static class DownloadSMBUtil
    {
		/// <summary>
		/// Returns 2 for a missing path or file name or an exception. Filter 1 writes XLS, filter 2
		/// writes CSV, and any filter above 2 writes nothing and returns 0.
		/// </summary>
		public static int ProcessSMB(string tPath, string fName, int units, int filter)
        {
            int error = 0;

            try
            {
                // A filter of zero or below defaults to 2 (CSV), and a units value of zero or
                // below becomes 0.
                if (!(filter > 0)) { filter = 2; };
                if (!(units > 0)) { units = 0; };

                Program.Log.Info(string.Format("\r\n>>>>>>>>>>>>>>>>>>>>>>>>\r\n Download SMB Called with TruckPath:{0}, FileName:{1}, Units:{2}, Filter:{3} .\r\n",
                                                    tPath,
                                                    fName,
                                                    units.ToString(),
                                                    filter.ToString()
                                                   )
                                );

                // Checked after logging, so the rejected arguments still appear in the log.
                if (string.IsNullOrEmpty(tPath) || string.IsNullOrEmpty(fName))
                {
                    return 2;
                }
                if (filter == 1)
                {
                    error = WriteToXLS(tPath, fName, units);
                }
                else if ( filter == 2)
                {
                    error = WriteToCSV(tPath, fName, units);
                }

            }
            catch (Exception ex)
            {
            	error = 2;
                // Exceptions reaching here come from code outside the writers' own try blocks,
                // such as creating the OLE DB provider factory.
                DocUtils.UpdateSQLLiteAnalytics(6, 8);
                Program.Log.Fatal(string.Format("Download SMB failed with exception {0}", ex.Message + ex.StackTrace.ToString()));
                Program.Log.Fatal(string.Format("Download SMB failed and the error code returned is {0}", error.ToString()));
            }
            return error;
        }

		/// <summary>
		/// Writes a header before the first row, then one text line per row. The output file is
		/// only created once a row is read, so an empty table leaves no file and returns 1. The
		/// field separator and date layout depend on whether the current culture's language is
		/// French.
		/// </summary>
		private static int WriteToCSV(string input_path, string output_path, int units)
        {
            TextWriter fl_obj = null;
            // Stays 1 unless a row is read (then 0) or an exception occurs (then 2).
            int error = 1;
            string culture_info = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            // The input path is used directly as the SQLite data source.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + input_path))
            {
                try
                {
                    string rowText;
                    string headerLine;
                    
                    string StrTollKilometersMiles;
                    string StrTotalMiles;
                    string StrTotalKilometers;
                    string StrTollKilometers;


                    int cnt_records = 0;

                    //Open the SQLite database
                    conn.Open();

                    //Create and Execute the sqllite query
                    string sqlString = "SELECT * from logs";

                    SQLiteCommand sqldB_Obj = new SQLiteCommand(sqlString, conn);
                    SQLiteDataReader dr = sqldB_Obj.ExecuteReader();

                    //Only 3, 4 or 5 columns are expected in the SQLite Database
                    int cnt_cols = dr.FieldCount;

                    // Each row yields one output line; the header branch runs only while
                    // cnt_records is still 0.
                    while (dr.Read())
                    {
                        //First row is the header with column names
                        if (cnt_records == 0)
                        {
                            // The writer is created lazily here and closed after the using block,
                            // whether or not an exception occurred.
                            fl_obj = new StreamWriter(output_path);

                            // With a French culture, numbers from {0:F4} use a comma as decimal
                            // mark, so fields are separated by semicolons instead. A column count
                            // other than 3 or 4 gets the nine-column header including Loaded.
                            if (culture_info.Substring(0, 2).Equals("fr"))
                            {
                                if (cnt_cols == 3)
                                    headerLine = "Date;State;Total miles;Total kilometers";
                                else if (cnt_cols == 4)
                                    headerLine = "Date;State;Total miles;Toll miles;Non-toll miles;Total kilometers;Toll kilometers;Non-toll kilometers";
                                else
                                    headerLine = "Date;State;Total miles;Toll miles;Non-toll miles;Total kilometers;Toll kilometers;Non-toll kilometers;Loaded";
                            }
                            else
                            {
                                if (cnt_cols == 3)
                                    headerLine = "Date,State,Total miles,Total kilometers";
                                else if (cnt_cols == 4)
                                    headerLine = "Date,State,Total miles,Toll miles,Non-toll miles,Total kilometers,Toll kilometers,Non-toll kilometers";
                                else
                                    headerLine = "Date,State,Total miles,Toll miles,Non-toll miles,Total kilometers,Toll kilometers,Non-toll kilometers,Loaded";
                            }

                            //Write all column with the header and add a new line
                            fl_obj.WriteLine(headerLine);
                        }

                        // Counted after the header check, so the header is written exactly once.
                        cnt_records++;
                        error = 0;

                        //Add the date
                        DateTimeOffset date = new DateTimeOffset(new DateTime(), TimeSpan.Zero);
                        // The first column is a day count: the date is 0001-01-01 plus that value
                        // minus 3 days, so 5 gives 0001-01-03. A value below 3 falls before the
                        // minimum date, throws and fails the export. A fractional part only shifts
                        // the time of day, which is not written.
                        double dt = Convert.ToDouble(dr[0].ToString()) - 3;
                        date = date.AddDays(dt);

                        // French rows use year-month-day and others month/day/year, both without
                        // zero padding, e.g. 2021-3-7 versus 3/7/2021.
                        if (culture_info.Substring(0, 2).Equals("fr"))
                        {
                            rowText = date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString();
                            rowText += ";";
                            rowText += dr[1].ToString();
                            rowText += ";";
                        }
                        else
                        {
                            rowText = date.Month.ToString() + "/" + date.Day.ToString() + "/" + date.Year.ToString();
                            rowText += ",";
                            rowText += dr[1].ToString();
                            rowText += ",";
                        }

                        //Add the total miles and kilometers  2-->TOTAL
                        StrTotalMiles = ConvertDistance.ConvertMetresToMiles(dr[2].ToString());
                        StrTotalKilometers = ConvertDistance.ConvertMetresToKilometers(dr[2].ToString());
                        // Three columns give only total distance, while four or more add toll
                        // columns. A table with fewer than three columns throws at dr[2] above and
                        // the export returns 2.
                        if (cnt_cols == 3)
                        {
                            if (culture_info.Substring(0, 2).Equals("fr"))
                                rowText += StrTotalMiles + ";" + StrTotalKilometers;
                            else
                                rowText += StrTotalMiles + "," + StrTotalKilometers;
                        }
                        else
                        {
                            //Add the toll miles and kilometers 3--> TOLL
                            StrTollKilometersMiles = ConvertDistance.ConvertMetresToMiles(dr[3].ToString());
                            // Column 3 holds the toll distance in metres.
                            StrTollKilometers = ConvertDistance.ConvertMetresToKilometers(dr[3].ToString());
                            
                            //Calculate the local variables
                            double nTotalMiles = Convert.ToDouble(StrTotalMiles);
                            // The formatted strings are parsed back under the same culture, so the
                            // sums use the rounded four-decimal values.
                            double nTollMiles = Convert.ToDouble(StrTollKilometersMiles);

                            double nTotalKilometers = Convert.ToDouble(StrTotalKilometers);
                            double nTollKilometers = Convert.ToDouble(StrTollKilometers);

                            //Total miles is the sum of both columns
                            rowText += string.Format("{0:F4}", (nTotalMiles + nTollMiles));

                            // Output order is the sum of columns 2 and 3, then the toll value,
                            // then column 2's value under Non-toll. For 1000 and 500 metres this
                            // writes 0.9321, 0.3107, 0.6214 miles and then 1.5000, 0.5000, 1.0000
                            // km.
                            if (culture_info.Substring(0, 2).Equals("fr"))
                                rowText += ";" + StrTollKilometersMiles + ";" + StrTotalMiles + ";";
                            else
                                rowText += "," + StrTollKilometersMiles + "," + StrTotalMiles + ",";

                            rowText += string.Format("{0:F4}", (nTotalKilometers + nTollKilometers));
                            
                            if (culture_info.Substring(0, 2).Equals("fr"))
                                rowText += ";" + StrTollKilometers + ";" + StrTotalKilometers;
                            else
                                rowText += "," + StrTollKilometers + "," + StrTotalKilometers;

                            // Only exactly five columns add Loaded: 1 becomes Yes and any other
                            // integer No. A non-integer value throws and fails the export.
                            if (cnt_cols == 5)
                            {
                                //Get loaded or unloaded
                                int nLoaded = Convert.ToInt16(dr[4].ToString());

                                if (culture_info.Substring(0, 2).Equals("fr"))
                                {
                                    if (nLoaded == 1)
                                        rowText += ";Yes";
                                    else
                                        rowText += ";No";
                                }
                                else
                                {
                                    if (nLoaded == 1)
                                        rowText += ",Yes";
                                    else
                                        rowText += ",No";
                                }
                            }
                        }
                        fl_obj.WriteLine(rowText);

                     }
                    // Reached only when every row succeeded; an empty table still reports success
                    // here while returning 1.
                    dr.Close();

                    //Update the local DB to record the success of copying data to SMB
                    DocUtils.UpdateSQLLiteAnalytics(6, 0);

                }
                catch (Exception e)
                {
                    // Any parse, format or I/O error ends the export here, and lines already
                    // written remain in the file.
                    error = 2;
                    DocUtils.UpdateSQLLiteAnalytics(6, 8);
                }
                finally
                {
                    conn.Close();
                }
            }

            // Closed outside the try so the file is flushed on both the success and failure paths.
            // Null means no row was read or the writer could not be created.
            if (fl_obj != null)
                fl_obj.Close();

            return error;
        }

		/// <summary>
		/// Writes the rows into a new StateMileageBreakdown sheet of an Excel workbook through the
		/// Jet OLE DB provider, one INSERT per row. The table is created and the Excel connection
		/// opened only when the first row arrives. An empty table, or one with fewer than three
		/// columns, therefore never opens the workbook and returns 1.
		/// </summary>
		private static int WriteToXLS(string input_path, string output_path, int units)
        {
            int error = 1, cnt_records = 0, cnt_cols = 0;

            string rowText;
            string StrTollMiles, StrTollKilometers;
            string Strmiles, StrKilometers;

            // HDR=Yes makes the first sheet row hold column names, matching the CREATE TABLE
            // columns.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + output_path + ";Extended Properties='Excel 8.0;HDR=Yes'";

            // Created outside the try, so a missing OLE DB provider throws into ProcessSMB's
            // handler instead.
            DbProviderFactory factory = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");

            using (DbConnection ExcelConn = factory.CreateConnection())
            {
                ExcelConn.ConnectionString = connectionString;
 
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + input_path))
                {
                    try
                    {
                        //Open the SQLite database
                        conn.Open();

                        //Create and Execute the sqllite query
                        string sqlString = "SELECT * from logs";
                        SQLiteCommand sqldB_Obj = new SQLiteCommand(sqlString, conn);
                        SQLiteDataReader dr = sqldB_Obj.ExecuteReader();

                        //Only 3, 4 or 5 columns are expected in the SQLite Database
                        cnt_cols = dr.FieldCount;

                        //First row is the header with column names
                        using (DbCommand createCmd = ExcelConn.CreateCommand())
                        {
                            // Below three columns no row is read, so error stays 1 and analytics
                            // still reports success.
                            if (cnt_cols >= 3)
                            {
                                while (dr.Read())
                                {
                                    // Set for each row; an exception later in the loop overrides
                                    // it with 2.
                                    error = 0;

                                    //Create table only if this is the first record
                                    if (cnt_records == 0)
                                    {
                                        // Column counts of 3 and 4 pick smaller layouts, and every
                                        // other count gets the nine-column table with Loaded.
                                        if (cnt_cols == 3)
                                        {
                                            createCmd.CommandText = "CREATE TABLE StateMileageBreakdown ([Date] DateTime, [State] string, " + 
                                                                    "[Total miles] double, [Total kilometers] double)"; 
                                        }
                                        else if (cnt_cols == 4)
                                        {
                                            createCmd.CommandText = "CREATE TABLE StateMileageBreakdown ([Date] DateTime, [State] string, " +
                                                                    "[Total miles] double, " +
                                                                    "[Toll miles] double, " +
                                                                    "[Non-toll miles] double, " +
                                                                    "[Total kilometers] double, " +
                                                                    "[Toll kilometers] double, " + 
                                                                    "[Non-toll kilometers] double)";
                                        }
                                        else
                                        {
                                            createCmd.CommandText = "CREATE TABLE StateMileageBreakdown ([Date] DateTime, [State] string, " +
                                                                    "[Total miles] double, " +
                                                                    "[Toll miles] double, " +
                                                                    "[Non-toll miles] double, " +
                                                                    "[Total kilometers] double, " +
                                                                    "[Toll kilometers] double, " +
                                                                    "[Non-toll kilometers] double, " +
                                                                    "[Loaded] string)";
                                        }

                                        // Opened here rather than earlier, so the workbook is only
                                        // touched when there is data.
                                        ExcelConn.Open();
                                        createCmd.ExecuteNonQuery();
                                    }

                                    cnt_records++;

                                    //Add the date
                                    DateTimeOffset date = new DateTimeOffset(new DateTime(), TimeSpan.Zero);
                                    // Same day-count conversion as the CSV writer: 0001-01-01 plus
                                    // the value minus 3 days.
                                    double dt = Convert.ToDouble(dr[0].ToString()) - 3;
                                    date = date.AddDays(dt);
                                    // Each value becomes a quoted literal joined by ',', and the
                                    // whole list is later wrapped in VALUES(...). For example, a
                                    // three-column row with day 5 and 1000 metres gives
                                    // '1/3/1','TX','0.6214','1.0000'.
                                    rowText = "'" + date.Month.ToString() + "/" + date.Day.ToString() + "/" + date.Year.ToString();
                                    rowText += "','";

                                    //Add the state string
                                    rowText += dr[1].ToString().Replace("'", "''");
                                    // The state above has its single quotes doubled, so an
                                    // apostrophe cannot end the literal early. Numeric fields come
                                    // from formatted numbers and are not escaped.
                                    rowText += "','";

                                    //Add the total miles
                                    Strmiles = ConvertDistance.ConvertMetresToMiles(dr[2].ToString());
                                    StrKilometers = ConvertDistance.ConvertMetresToKilometers(dr[2].ToString());

                                    if (cnt_cols == 3)
                                    {
                                        rowText += Strmiles + "','" + StrKilometers;
                                    }
                                    else
                                    {
                                        StrTollMiles = ConvertDistance.ConvertMetresToMiles(dr[3].ToString());
                                        StrTollKilometers = ConvertDistance.ConvertMetresToKilometers(dr[3].ToString());

                                        //Convert miles to double before adding the figures
                                        double nNonTollMiles = Convert.ToDouble(Strmiles);
                                        // Column 2's miles and column 3's toll miles are summed
                                        // for Total miles, while column 2's value itself goes
                                        // under Non-toll miles, as in the CSV output.
                                        double nTollMiles = Convert.ToDouble(StrTollMiles);

                                        rowText += string.Format("{0:F4}", (nNonTollMiles + nTollMiles));
                                        rowText += "','" + StrTollMiles + "','" + Strmiles + "','";

                                        //Convert KMs to double before adding the figures
                                        double nNonTollKilometers = Convert.ToDouble(StrKilometers);
                                        double nTollKilometers = Convert.ToDouble(StrTollKilometers);

                                        rowText += string.Format("{0:F4}", (nNonTollKilometers + nTollKilometers));
                                        rowText += "','" + StrTollKilometers + "','" + StrKilometers;
                                    }

                                    // Loaded is appended only for exactly five columns: 1 gives
                                    // Yes and any other integer No.
                                    if (cnt_cols == 5)
                                    {
                                        rowText += "','";
                                        int nLoaded = Convert.ToInt16(dr[4].ToString());
                                        if (nLoaded == 1)
                                            rowText += "Yes";
                                        else
                                            rowText += "No";
                                    }

                                    rowText += "'";

                                    // The same command object that created the table is reused for
                                    // every INSERT.
                                    createCmd.CommandText = "INSERT INTO StateMileageBreakdown VALUES(" + rowText + ")";
                                    createCmd.ExecuteNonQuery();
                                }
                            }
                        }

                        dr.Close();

                        // Reports success even when no row was written.
                        DocUtils.UpdateSQLLiteAnalytics(6, 0);
                    }
                    catch (Exception ex)
                    {
                        error = 2;
                        DocUtils.UpdateSQLLiteAnalytics(6, 8);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }

                // Closed outside the SQLite try so the workbook is released on failure too;
                // closing a connection that was never opened has no effect.
                ExcelConn.Close();
            }

            return error;
        }
  	}

}
