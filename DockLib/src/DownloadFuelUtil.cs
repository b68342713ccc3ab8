using System;
using System.IO;
using System.Data.Common;
using System.Data.SQLite;
using System.Collections.Generic;

namespace DockLib
{
    /// <summary>
    /// Fuel log export, the counterpart of DownloadSMBUtil: reads the fuel table of the device's
    /// Fuel.db (day, state, odometer in metres, litres, cost) and writes one line per purchase.
    /// </summary>
    public static class DownloadFuelUtil
    {
        private const double LitresPerGallon = 3.785411784;

        /// <summary>
        /// filter 1 writes an Excel sheet, 2 (or zero and below) writes CSV. Returns 0 on success,
        /// 1 when the fuel table has no rows, 2 on bad arguments or failure. units is logged only,
        /// as in ProcessSMB.
        /// </summary>
        public static int ProcessFuel(string tPath, string fName, int units, int filter)
        {
            int error = 2;
            if (!(filter > 0)) { filter = 2; };
            Program.Log.Info(string.Format("Download Fuel Called with FuelPath:{0}, FileName:{1}, Units:{2}, Filter:{3} .", tPath, fName, units, filter));
            if (string.IsNullOrEmpty(tPath) || string.IsNullOrEmpty(fName))
                return 2;

            try
            {
                List<string[]> rows = ReadFuel(tPath);
                if (rows.Count == 0)
                    error = 1;
                else if (filter == 1)
                    error = WriteToXLS(rows, fName);
                else if (filter == 2)
                    error = WriteToCSV(rows, fName);
                DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.ExportFuel, 0);
            }
            catch (Exception ex)
            {
                error = 2;
                DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.ExportFuel, (int)DocUtils.DockFunctionErrors.ExportError);
                Program.Log.Fatal(string.Format("Download Fuel failed with exception {0}", ex.Message + ex.StackTrace));
            }
            return error;
        }

        /// <summary>
        /// Date (the day count as in the mileage logs), state, odometer in miles and kilometers,
        /// litres, US gallons and cost, as text in the current culture (dates as the mileage CSV).
        /// </summary>
        private static List<string[]> ReadFuel(string input_path)
        {
            List<string[]> rows = new List<string[]>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + input_path))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("SELECT day, state, odometer, litres, cost FROM fuel", conn);
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DateTime date = new DateTime().AddDays(Convert.ToDouble(dr[0]) - 3);
                        double litres = Convert.ToDouble(dr[3]);
                        rows.Add(new string[] {
                            IsFrench() ? date.Year + "-" + date.Month + "-" + date.Day : date.Month + "/" + date.Day + "/" + date.Year, dr[1].ToString(),
                            ConvertDistance.ConvertMetresToMiles(dr[2].ToString()), ConvertDistance.ConvertMetresToKilometers(dr[2].ToString()),
                            string.Format("{0:F2}", litres), string.Format("{0:F2}", litres / LitresPerGallon),
                            string.Format("{0:F2}", Convert.ToDouble(dr[4])) });
                    }
                }
            }
            return rows;
        }

        private static bool IsFrench()
        {
            return System.Globalization.CultureInfo.CurrentCulture.Name.StartsWith("fr");
        }

        /// <summary>
        /// A 'fr' culture uses ';' as the separator, as the mileage export does.
        /// </summary>
        private static int WriteToCSV(List<string[]> rows, string output_path)
        {
            string sep = IsFrench() ? ";" : ",";
            using (TextWriter fl_obj = new StreamWriter(output_path))
            {
                fl_obj.WriteLine(string.Join(sep, new string[] { "Date", "State", "Odometer miles", "Odometer kilometers", "Litres", "Gallons", "Cost" }));
                foreach (string[] row in rows)
                    fl_obj.WriteLine(string.Join(sep, row));
            }
            return 0;
        }

        /// <summary>
        /// Writes an Excel 97 sheet through the Jet OLE DB provider, available only on Windows.
        /// </summary>
        private static int WriteToXLS(List<string[]> rows, string output_path)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.OleDb");
            using (DbConnection ExcelConn = factory.CreateConnection())
            {
                ExcelConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + output_path + ";Extended Properties='Excel 8.0;HDR=Yes'";
                ExcelConn.Open();
                using (DbCommand cmd = ExcelConn.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE FuelLogs ([Date] DateTime, [State] string, [Odometer miles] double, [Odometer kilometers] double, [Litres] double, [Gallons] double, [Cost] double)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO FuelLogs VALUES(?, ?, ?, ?, ?, ?, ?)";
                    for (int i = 0; i < 7; i++)
                        cmd.Parameters.Add(cmd.CreateParameter());
                    foreach (string[] row in rows)
                    {
                        for (int i = 0; i < 7; i++)
                            ((DbParameter)cmd.Parameters[i]).Value = row[i];
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            return 0;
        }
    }
}
