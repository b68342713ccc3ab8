/*
 * Keeps a local SQLite queue of client log entries and uploads it to the event-processing service.
 * The Log overloads each insert one row into daldenor_LogEntries, stamping it with the calling
 * method's name and an en-US timestamp, and skip entries above the configured trace level. The
 * static constructor reads the level, upload interval and batch size from app settings, then
 * starts a background thread. That thread repeatedly sends the oldest batch of rows and deletes
 * them once the send returns. SendAllLogs does the same in one pass for every row, and both paths
 * share the same column-to-LogModel mapping and the delete-by-ID step.
 */
using System;
using System.Globalization;
using System.Configuration;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Data.SQLite;
using DockLib.EventProcessingService;
using System.Text;
using System.Threading;

namespace DockLib
{
    /// <summary>
    /// DALDENORLogger - Saves logs on local database. Logs are sent to server on given interval.
    /// </summary>
    public static class DALDENORLogger
    {
        /// <summary>
        /// Read only by Initialize, which runs once from the static constructor, so later edits to
        /// the config file have no effect until the process restarts.
        /// </summary>
        static readonly NameValueCollection appSettings = ConfigurationManager.AppSettings;

        /// <summary>
        /// Local database connectionstring information.
        /// </summary>
        private static string connectionString = DocUtils.ConnectionString;
        // This flag guaranties initialization has been done.
        static bool isLoggerInitialized = false;
        //Trace type information.
        static DALDENORLogType traceType = DALDENORLogType.Info;
        /// <summary>
        /// Pause in milliseconds between upload passes, so 60000 is one minute. Initialize replaces
        /// it with 120000 when the setting is missing, or with 0 when the setting cannot be parsed,
        /// since TryParse writes 0 on failure.
        /// </summary>
        static int logServiceSleepTime = 60000;
        /// <summary>
        /// Upper bound on rows per upload pass, placed into the LIMIT clause. A setting that does
        /// not parse as a number becomes 0, and LIMIT 0 reads no rows.
        /// </summary>
        static int logServiceBatchSize = 100;
        /// <summary>
        /// Runs once, on first use of any DALDENORLogger member. The catch stops a setup failure from
        /// turning every later call into a TypeInitializationException. Logging then carries on
        /// with the field defaults, but no upload thread is started.
        /// </summary>
        static DALDENORLogger()
        {
            try
            {
                // Runs before the thread starts so the thread's first pass already uses the
                // configured sleep time and batch size.
                Initialize();
                Thread LogClientLogsThread = new Thread(SendLogsToServer);
                LogClientLogsThread.Name = "SendClientLogsToServer";
                // A background thread does not keep the process alive, so the endless upload loop
                // ends when the foreground threads exit.
                LogClientLogsThread.IsBackground = true;
                LogClientLogsThread.Start();
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error occurred while intializing DALDENORLogger " + DALDENORDockException.GetFullDescription(ex));
            }

           
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private static void Initialize()
        {
            // Guards against a second run. The flag is set only at the end, so an early return for
            // a missing connection string leaves it false.
            if (isLoggerInitialized)
                return;
            // With no connection string the trace level, sleep time and batch size keep their
            // field defaults. The constructor still starts the upload thread, and each of its
            // passes then fails and is logged.
            if (string.IsNullOrEmpty(connectionString))
            {
                Program.Log.Debug("DALDENORLogger could not find database source information!");
                return;
            }

            // TraceType is a number. Missing, unparsable, zero or negative values all fall back to
            // Info. For example, "3" becomes (DALDENORLogType)3 and "abc" parses to 0, so it
            // becomes Info.
            if (string.IsNullOrEmpty(appSettings["TraceType"]))
            {
                Program.Log.Error("DALDENORLogger could not find trace information!");
                traceType = DALDENORLogType.Info;
            }
            else
            {
                int traceTypeAsInt = default(int);
                Int32.TryParse(appSettings["TraceType"], out traceTypeAsInt);
                if (traceTypeAsInt > 0)
                {
                    traceType = (DALDENORLogType)traceTypeAsInt;
                }
                else
                {
                    traceType = DALDENORLogType.Info;
                }
            }

            if (string.IsNullOrEmpty(appSettings["LogServiceSleepTime"]))
            {
                Program.Log.Error("DALDENORLogger could not find LogServiceSleepTime information!");
                logServiceSleepTime = 120000;
            }
            else
            {
                // The return value is ignored, so text such as "1m" leaves logServiceSleepTime at
                // 0, and each pass is then followed immediately by the next one.
                Int32.TryParse(appSettings["LogServiceSleepTime"], out logServiceSleepTime);
            }

            if (string.IsNullOrEmpty(appSettings["LogServiceBatchSize"]))
            {
                Program.Log.Error("DALDENORLogger could not find LogServiceBatchSize information!");
                logServiceBatchSize = 100;
            }
            else
            {
                Int32.TryParse(appSettings["LogServiceBatchSize"], out logServiceBatchSize);
            }

            isLoggerInitialized = true;
        }

        /// <summary>
        /// Runs forever on the background thread. Each pass counts the queued rows, reads up to
        /// logServiceBatchSize of the lowest IDs and builds LogModels. When Program.Online is true,
        /// it sends them and then deletes exactly those IDs. Any exception is logged and the rows
        /// stay for the next pass.
        /// </summary>
        private static void SendLogsToServer()
        {
            while (true)
            {
                try
                {
                    using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                    {
                        string sqlStr = "SELECT COUNT(ID) FROM daldenor_LogEntries";
                        connection.Open();
                        using (SQLiteCommand command = new SQLiteCommand(sqlStr, connection))
                        {
                            // Starts at -1 so that a null scalar or an unparsable count skips the
                            // batch just like an empty table.
                            int count = -1;
                            object countObj = command.ExecuteScalar();
                            if (countObj != null)
                            {
                                Int32.TryParse(countObj.ToString(), out count);
                            }
                            if (count > 0)
                            {
                                // ORDER BY ID sends the oldest entries first. For example, with a
                                // batch size of 100 and 250 queued rows, three passes drain the
                                // queue.
                                sqlStr = "SELECT * FROM daldenor_LogEntries ORDER BY ID limit " + logServiceBatchSize;
                                SQLiteDataReader reader;
                                using (SQLiteCommand command1 = new SQLiteCommand(sqlStr, connection))
                                {
                                    reader = command1.ExecuteReader();
                                }
                                List<LogModel> logModels = new List<LogModel>();
                                StringBuilder logModelIds = new StringBuilder(string.Empty);
                                if (reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        LogModel logModel = new LogModel();
                                        // Column 0 is the ID. Every row read adds "ID," here, so
                                        // three rows give "3,4,5,". This list later becomes the
                                        // DELETE's IN clause.
                                        logModelIds.Append(reader.GetInt32(0) + ",");
                                        if (!reader.IsDBNull(1))
                                            logModel.SecurityToken = reader.GetString(1);
                                        logModel.MethodName = reader.GetString(2);
                                        logModel.LogPosition = reader.GetString(3);
                                        // Column 5 holds DateLogged as text, and column 4 is not
                                        // read. The Log overloads write the date in en-US format,
                                        // so en-US is tried first and the current culture second.
                                        // If both fail, dateLogged stays DateTime.MinValue.
                                        if (!String.IsNullOrEmpty(reader.GetString(5)))
                                        {
                                            DateTime dateLogged;
                                            if (!DateTime.TryParse(reader.GetString(5), new CultureInfo("en-US"), DateTimeStyles.None, out dateLogged))
                                                DateTime.TryParse(reader.GetString(5), out dateLogged);
                                            logModel.DateLogged = dateLogged;
                                        }
                                        else
                                        {
                                            // An empty date column gets a fixed fallback date
                                            // instead of being parsed.
                                            logModel.DateLogged = DateTime.Parse("07/15/2011");
                                        }
                                        logModel.CustomMessage = reader.GetString(6);
                                        // Column 7 is LogType. A null or non-positive value is
                                        // sent as Info, matching how Initialize treats the trace
                                        // level.
                                        if (!reader.IsDBNull(7) && reader.GetInt16(7) > 0)
                                            logModel.LogType = (DALDENORLogType)reader.GetInt16(7);
                                        else
                                            logModel.LogType = DALDENORLogType.Info;

                                        // Column 8 is LogSource. A null value is sent as "Client",
                                        // the same default the Log overloads write.
                                        if (!reader.IsDBNull(8))
                                            logModel.LogSource = reader.GetString(8);
                                        else
                                            logModel.LogSource = "Client";
                                        logModels.Add(logModel);
                                    }
                                    reader.Close();
                                }

                                LogRequest logRequest = new LogRequest();
                                logRequest.LogModels = logModels;
                                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                                // Offline passes read and map the rows but neither send nor delete
                                // them, so the queue keeps growing until the client is online.
                                if (Program.Online)
                                {
                                    // Deletion follows only if this call returns without throwing.
                                    // A failed send reaches the catch below, so the same rows are
                                    // read again on the next pass.
                                    proxy.LogEntry(logRequest);

                                    // A length above 1 means at least one "ID," was appended. The
                                    // Substring drops the trailing comma, so "3,4,5," becomes IN
                                    // (3,4,5).
                                    if (logModelIds.Length > 1)
                                    {
                                        sqlStr = "DELETE FROM daldenor_LogEntries WHERE ID in (" + logModelIds.ToString().Substring(0, logModelIds.ToString().Length - 1) + ")";
                                        using (SQLiteCommand command2 = new SQLiteCommand(sqlStr, connection))
                                        {
                                            int res = -1;
                                            res = command2.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Program.Log.Error("Exception thrown while sending workflow log data to server...", ex);
                }
                // Sleeps after every pass, whether it succeeded, threw or found no rows. An
                // exception here, for example from a negative sleep time, would end the loop
                // because it is outside the try.
                Thread.Sleep(logServiceSleepTime);
            }
        }

        /// <summary>
        /// Pushes every queued row to the service in one request with no batch limit, and then
        /// deletes those rows by ID. It does nothing when Program.Online is false. Errors are
        /// logged and leave the rows in place. The column mapping matches SendLogsToServer.
        /// </summary>
        public static void SendAllLogs()
        {
            try
            {
                if (Program.Online)
                {
                    using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                    {
                        // No LIMIT, so the whole table goes into one LogRequest.
                        string sqlStr = "SELECT * FROM daldenor_LogEntries ORDER BY ID";
                        connection.Open();
                        SQLiteDataReader reader;
                        using (SQLiteCommand cmd = new SQLiteCommand(sqlStr, connection))
                        {
                            reader = cmd.ExecuteReader();
                        }
                        List<LogModel> logModels = new List<LogModel>();
                        StringBuilder logModelIds = new StringBuilder(string.Empty);
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                LogModel logModel = new LogModel();
                                logModelIds.Append(reader.GetInt32(0) + ",");
                                if (!reader.IsDBNull(1))
                                    logModel.SecurityToken = reader.GetString(1);
                                logModel.MethodName = reader.GetString(2);
                                logModel.LogPosition = reader.GetString(3);
                                if (!String.IsNullOrEmpty(reader.GetString(5)))
                                {
                                    DateTime dateLogged;
                                    if (!DateTime.TryParse(reader.GetString(5), new CultureInfo("en-US"), DateTimeStyles.None, out dateLogged))
                                        DateTime.TryParse(reader.GetString(5), out dateLogged);
                                    logModel.DateLogged = dateLogged;
                                }
                                else
                                {
                                    logModel.DateLogged = DateTime.Parse("07/15/2011");
                                }
                                logModel.CustomMessage = reader.GetString(6);
                                if (!reader.IsDBNull(7) && reader.GetInt16(7) > 0)
                                    logModel.LogType = (DALDENORLogType)reader.GetInt16(7);
                                else
                                    logModel.LogType = DALDENORLogType.Info;

                                if (!reader.IsDBNull(8))
                                    logModel.LogSource = reader.GetString(8);
                                else
                                    logModel.LogSource = "Client";
                                logModels.Add(logModel);
                            }
                            reader.Close();
                            LogRequest logRequest = new LogRequest();
                            logRequest.LogModels = logModels;
                            CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                            // Sent only when at least one row was read. An empty table makes no
                            // service call.
                            proxy.LogEntry(logRequest);
                        }

                        // This sits outside the HasRows block but is still reached only after a
                        // successful send, because logModelIds is empty when no rows were read,
                        // and a failed send jumps straight to the catch.
                        if (logModelIds.Length > 1)
                        {
                            sqlStr = "DELETE FROM daldenor_LogEntries WHERE ID in (" + logModelIds.ToString().Substring(0, logModelIds.ToString().Length - 1) + ")";
                            using (SQLiteCommand cmd = new SQLiteCommand(sqlStr, connection))
                            {
                                int res = -1;
                                res = cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Exception thrown while sending log data to server...", ex);
            }
        }

        /// <summary>
        /// Writes log entries in local database.
        /// </summary>
        public static void Log(DateTime dateLogged, DocUtils.LogPosition logPosition, string customMessage, DALDENORLogType logType)
        {
           
            string logSource = null;
            string securityTokenKey = null;
            try
            {
                // A higher numeric level is more detailed. Entries above traceType are dropped
                // before any database work, so with a trace type of 2, levels 1 and 2 are stored
                // and level 3 is not.
                if (logType > traceType)
                {
                    return;
                }

                // securityTokenKey starts out null, so this overload always stores
                // Program.SecurityTokenKey.
                if (String.IsNullOrEmpty(securityTokenKey))
                    securityTokenKey = Program.SecurityTokenKey;

                if (String.IsNullOrEmpty(logSource))
                    logSource = "Client";
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    // Frame 1 is the method that called Log, so MethodName records the caller as
                    // "Type.Method". For example, a call from DALDENORNaviUtil.Initialize stores
                    // "DALDENORNaviUtil.Initialize".
                    StackFrame frame = new StackFrame(1, true);
                    string methodName = frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name;
                    string query = "INSERT INTO daldenor_LogEntries(SecurityTokenKey, MethodName, LogPosition, DateLogged, CustomMessage, LogType, LogSource)  Values (@SecurityTokenKey, @MethodName, @LogPosition, @DateLogged, @CustomMessage, @LogType, @LogSource)";
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(query, connection))
                    {
                        // Null token and message values are stored as empty strings, so the
                        // upload's GetString calls on those columns read text rather than NULL.
                        cmd.Parameters.AddWithValue("@SecurityTokenKey", securityTokenKey ?? string.Empty);
                        cmd.Parameters.AddWithValue("@MethodName", methodName);
                        cmd.Parameters.AddWithValue("@LogPosition", logPosition.ToString());
                        // Uses the caller's timestamp in en-US, as the other overloads write
                        // DateTime.Now. The upload parses this text back with en-US first.
                        cmd.Parameters.AddWithValue("@DateLogged", dateLogged.ToString(new CultureInfo("en-US")));
                        cmd.Parameters.AddWithValue("@CustomMessage", customMessage ?? string.Empty);
                        cmd.Parameters.AddWithValue("@LogType", (int)logType);
                        cmd.Parameters.AddWithValue("@LogSource", logSource);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Please download latest updates!. If problem persists, contact customer support!");
            }
        }

        /// <summary>
        /// Writes log entries in local database.
        /// </summary>
        public static void Log(DocUtils.LogPosition logPosition, string customMessage, DALDENORLogType logType)
        {
            // Both locals start null, so the token always comes from Program.SecurityTokenKey and
            // the source is always "Client".
            string logSource = null;
            string securityTokenKey = null;
            try
            {
                if (logType > traceType)
                {
                    return;
                }
              
                if (string.IsNullOrEmpty(securityTokenKey))
                    securityTokenKey = Program.SecurityTokenKey;

                if (String.IsNullOrEmpty(logSource))
                    logSource = "Client";
                // Despite its name, this is always the en-US culture. Writing in en-US keeps the
                // stored date in step with the upload's first parse attempt.
                CultureInfo currentCulture = new CultureInfo("en-US");
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    // Frame 1 is this method's direct caller, the same as in the other overloads.
                    StackFrame frame = new StackFrame(1, true);
                    string methodName = frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name;
                    string query = "INSERT INTO daldenor_LogEntries(SecurityTokenKey, MethodName, LogPosition, DateLogged, CustomMessage, LogType, LogSource)  Values (@SecurityTokenKey, @MethodName, @LogPosition, @DateLogged, @CustomMessage, @LogType, @LogSource)";
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(query, connection))
                    {
                        cmd.Parameters.AddWithValue("@SecurityTokenKey", securityTokenKey ?? string.Empty);
                        cmd.Parameters.AddWithValue("@MethodName", methodName);
                        cmd.Parameters.AddWithValue("@LogPosition", logPosition.ToString());
                        cmd.Parameters.AddWithValue("@DateLogged", DateTime.Now.ToString(currentCulture));
                        cmd.Parameters.AddWithValue("@CustomMessage", customMessage ?? string.Empty);
                        cmd.Parameters.AddWithValue("@LogType", (int)logType);
                        cmd.Parameters.AddWithValue("@LogSource", logSource);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Please download latest updates!. If problem persists, contact customer support!", ex);
            }
        }

        /// <summary>
        /// Writes log entries in local database.
        /// </summary>
        public static void Log(DocUtils.LogPosition logPosition, string customMessage, DALDENORLogType logType, string logSource)
        {
            // The caller chooses logSource here, and a null or empty value is replaced by
            // "Client". The token still always comes from Program.SecurityTokenKey.
            string securityTokenKey = null;
            try
            {
                if (logType > traceType)
                {
                    return;
                }
             
                if (String.IsNullOrEmpty(securityTokenKey))
                    securityTokenKey = Program.SecurityTokenKey;

                if (String.IsNullOrEmpty(logSource))
                    logSource = "Client";
                CultureInfo currentCulture = new CultureInfo("en-US");
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    StackFrame frame = new StackFrame(1, true);
                    string methodName = frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name;
                    string query = "INSERT INTO daldenor_LogEntries(SecurityTokenKey, MethodName, LogPosition, DateLogged, CustomMessage, LogType, LogSource)  Values (@SecurityTokenKey, @MethodName, @LogPosition, @DateLogged, @CustomMessage, @LogType, @LogSource)";
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(query, connection))
                    {
                        cmd.Parameters.AddWithValue("@SecurityTokenKey", securityTokenKey ?? string.Empty);
                        cmd.Parameters.AddWithValue("@MethodName", methodName);
                        cmd.Parameters.AddWithValue("@LogPosition", logPosition.ToString());
                        cmd.Parameters.AddWithValue("@DateLogged", DateTime.Now.ToString(currentCulture));
                        cmd.Parameters.AddWithValue("@CustomMessage", customMessage ?? string.Empty);
                        cmd.Parameters.AddWithValue("@LogType", (int)logType);
                        cmd.Parameters.AddWithValue("@LogSource", logSource);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Please download latest updates!. If problem persists, contact customer support!", ex);
            }
        }

        /// <summary>
        /// Writes log entries in local database.
        /// </summary>
        public static void Log(DocUtils.LogPosition logPosition, string customMessage, DALDENORLogType logType, string logSource, string securityTokenKey)
        {
            try
            {
                if (logType > traceType)
                {
                    return;
                }
                // A caller-supplied token takes precedence. Null or empty falls back to
                // Program.SecurityTokenKey, which is the only token the other overloads use.
                if (String.IsNullOrEmpty(securityTokenKey))
                {
                    securityTokenKey = Program.SecurityTokenKey;
                }
                if (String.IsNullOrEmpty(logSource))
                    logSource = "Client";
                CultureInfo currentCulture = new CultureInfo("en-US");
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    // Frame 1 is this method's direct caller, the same as in the other overloads.
                    StackFrame frame = new StackFrame(1, true);
                    string methodName = frame.GetMethod().DeclaringType.Name + "." + frame.GetMethod().Name;
                    string query = "INSERT INTO daldenor_LogEntries(SecurityTokenKey, MethodName, LogPosition, DateLogged, CustomMessage, LogType, LogSource)  Values (@SecurityTokenKey, @MethodName, @LogPosition, @DateLogged, @CustomMessage, @LogType, @LogSource)";
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(query, connection))
                    {
                        cmd.Parameters.AddWithValue("@SecurityTokenKey", securityTokenKey ?? string.Empty);
                        cmd.Parameters.AddWithValue("@MethodName", methodName);
                        cmd.Parameters.AddWithValue("@LogPosition", logPosition.ToString());
                        cmd.Parameters.AddWithValue("@DateLogged", DateTime.Now.ToString(currentCulture));
                        cmd.Parameters.AddWithValue("@CustomMessage", customMessage ?? string.Empty);
                        cmd.Parameters.AddWithValue("@LogType", (int)logType);
                        cmd.Parameters.AddWithValue("@LogSource", logSource);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Please download latest updates!. If problem persists, contact customer support!", ex);
            }
        }

    }
}
