/*
 * Connects to a SQL Server instance, lists its databases and tables, and reports the fragmentation
 * of each index in a grid coloured by user-set thresholds. The user picks a server, then a
 * database, then optionally a table. Each choice clears the lists and grid below it, and the
 * database and table lists are filled only when their combo box is first clicked. Fetching lists
 * and running the analysis happen on BackgroundWorkers. Each worker gets the connection from the
 * UI thread and hands its result back in its completion handler, which updates the controls. Saved
 * servers and credentials are read from an XML file at start-up and written back when the form
 * closes, with passwords encrypted for the current Windows user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using BBS.TracerX;

namespace FragmentationAnalyzer
{
	public partial class Form1a : Form
	{
		#region Fields (12) 

		/// <summary>
		/// Shows a threshold range in the three threshold boxes, e.g. 10 and 30 give "10 - 30 %";
		/// ValidateFragmentationThresholdString parses the same shape back.
		/// </summary>
		private const string _ThresholdFormatString = "{0} - {1} %";
		/// <summary>
		/// Placeholder put in the table list when a database has no tables; ValidateTableName
		/// refuses to analyze while it is selected.
		/// </summary>
		private const string NoTablesStr = "No tables found";
		/// <summary>
		/// Extra table-list entry that the analyze button turns into an empty table name, which
		/// GetTablesToAnalyze treats as every table.
		/// </summary>
		private const string AllTablesStr = "  *  (analyze all tables)";
		private Logger Log;
		private BindingSource _bindingSource = new BindingSource();
		/// <summary>
		/// Written by GetFragmentationData on the analysis worker thread and read and then cleared
		/// by the completion handler on the UI thread.
		/// </summary>
		private List<FragmentationData> FragmentationResults;
		private List<ServerInfo> servers;
		private string SettingsPath;
		private string ServersFile;
		private SqlConnection _conn;
		/// <summary>
		/// False until the first analysis result is shown; that first result autosizes the columns,
		/// and later ones keep the user's widths.
		/// </summary>
		private bool FirstDataLoaded;
		/// <summary>
		/// Together with _criticalthreshold these split fragmentation percentages into normal
		/// (below warning), warning, and critical bands; the property setters keep 0 &lt; warning
		/// &lt; critical &lt; 100.
		/// </summary>
		private int _warningThreshold = 10;
		private int _criticalthreshold = 30;
		/// <summary>
		/// These three hold a threshold box's text on Enter so that Leave can put it back when the
		/// new text does not parse.
		/// </summary>
		private string _NormalThesholdTemp;
		private string _WarningThesholdTemp;
		private string _CriticalThesholdTemp;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Logging is set up and Log assigned before SelectedIndex is set to 0. That assignment
		/// fires the authentication handler, which logs through Log.
		/// </summary>
		public Form1a()
		{
			InitializeComponent();
			InitLogging();
			Log = Logger.GetLogger("Form1a");
			using (Log.InfoCall("Form1a constructor"))
			{
				//setup form and controls
				Text = Constants.ProductName + " v" + Constants.VersionNumber;
				superTabItem4.Text = Constants.ProductName;
				// Fires _AuthenticationTypeCmBx_SelectedIndexChanged, which disables the login and
				// password fields for Windows authentication.
				_AuthenticationTypeCmBx.SelectedIndex = 0;
				// The settings path must be known before ServersFile is built, and the server list
				// must be loaded before the combo box is filled from it.
				SettingsPath = GetSettingsPath();
				ServersFile = SettingsPath + "\\servers.xml";
				LoadServerList();
				LoadServersCmBx();
				// With the defaults these read "0 - 10 %", "10 - 30 %" and "30 - 100 %".
				_NormalFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, 0, WarningThreshold);
				_WarningFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, WarningThreshold, Criticalthreshold);
				_CriticalFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, Criticalthreshold, 100);
				// Each web page control gets a primary URL and a fallback file under the
				// application's start-up folder before it navigates.
				MarketingPage1.InitialURL = Constants.LandingPageURL_1;
				MarketingPage1.FallBackURL = Application.StartupPath + Constants.LandingPageBackupPath_1;
				MarketingPage1.Navigate(MarketingPage1.InitialURL);
				superTabItem1.Text = Constants.TabPage1Title;
				MarketingPage2.InitialURL = Constants.LandingPageURL_2;
				MarketingPage2.FallBackURL = Application.StartupPath + Constants.LandingPageBackupPath_2;
				MarketingPage2.Navigate(MarketingPage2.InitialURL);
				superTabItem2.Text = Constants.TabPage2Title;
				MarketingPage3.InitialURL = Constants.LandingPageURL_3;
				MarketingPage3.FallBackURL = Application.StartupPath + Constants.LandingPageBackupPath_3;
				MarketingPage3.Navigate(MarketingPage3.InitialURL);
				superTabItem3.Text = Constants.TabPage3Title;
				MarketingBanner.InitialURL = Constants.LandingPageURL_banner;
				MarketingBanner.FallBackURL = Application.StartupPath + Constants.LandingPageBackupPath_Banner;
				MarketingBanner.Navigate(MarketingBanner.InitialURL);
			}
		}

		#endregion Constructors 

		#region Properties (4) 

		/// <summary>
		/// Setter silently ignores values that are not above 0 and below the critical threshold,
		/// e.g. with critical at 30, setting 40 leaves warning unchanged.
		/// </summary>
		private int WarningThreshold
		{
			get { return _warningThreshold; }
			set
			{
				if ((value > 0) && (value < Criticalthreshold))
					_warningThreshold = value;
			}
		}
		/// <summary>
		/// Setter silently ignores values that are not below 100 and above the warning threshold,
		/// e.g. with warning at 10, setting 5 leaves critical unchanged.
		/// </summary>
		private int Criticalthreshold
		{
			get { return _criticalthreshold; }
			set
			{
				if ((value < 100) && (value > WarningThreshold))
					_criticalthreshold = value;
			}
		}

        /// <summary>
        /// Minimum index size in KB typed by the user; empty or non-numeric text yields 0.
        /// </summary>
        private long SizeThreshold
        {
            get
            {
                long t;
                if (long.TryParse(_ExcludeSizeTxBx.Text, out t)) return t;
                return 0;
            }
        }

		/// <summary>
		/// Cached connection built from the current form fields. Setting it, for example to null
		/// when the server changes, disposes the old connection so the next read connects again.
		/// </summary>
		private SqlConnection conn
		{
			get {
				// Builds a new connection only when SQLhelper.ConnectionReady rejects the cached
				// one. BuildConfig reads form controls, so this getter belongs on the UI thread.
				if (!SQLhelper.ConnectionReady(_conn))
					_conn = SQLhelper.GetConnection(BuildConfig());
				return _conn; }
			set { 
					if(_conn != null)
						_conn.Dispose();
					_conn = value;
			}
		}
		#endregion Properties 
    
		#region Methods (53) 

        /// <summary>
        /// Names the UI thread for the log, reads logger settings from TracerX.xml in the working
        /// directory, and opens file logging in a per-product folder under the local application
        /// data folder.
        /// </summary>
        static bool InitLogging()
        {
            Thread.CurrentThread.Name = "MainThread";
            Logger.Xml.Configure(new FileInfo("TracerX.xml"));
            Logger.FileLogging.Directory = string.Format(@"%LOCALAPPDATA%\Idera\{0}\", Constants.ProductName);
            return Logger.FileLogging.Open();
        }
		/// <summary>
		/// Runs on the analysis worker thread. It expands the table choice into a table list,
		/// expands that into indexes above the size threshold, and stores the analysis of those
		/// indexes in FragmentationResults.
		/// </summary>
		private void GetFragmentationData(SqlConnection conn, string database, string selectedTable, long sizeThreshold)
		{
			using (Log.InfoCall("GetFragmentationData"))
			{
                var tablesToAnalyze = GetTablesToAnalyze(conn, database, selectedTable);
                List<index> indexesToAnalyze = GetIndexesToAnalyze(conn, database, tablesToAnalyze, sizeThreshold);
				FragmentationResults = SQLhelper.GetFragmentationAnalysis(conn, database, indexesToAnalyze);
			}
		}

        private List<string> GetTablesToAnalyze(SqlConnection conn, string database, string selectedTable)
        {
            using (Log.InfoCall("GetTablesToAnalyze"))
            {
                var tablesToAnalyze = new List<string>();
                // An empty or null table name means every table in the database.
                if (!String.IsNullOrEmpty(selectedTable))
                    tablesToAnalyze.Add(selectedTable);
                else
                {
                    var t = SQLhelper.GetTables(conn, database);
                    foreach (var tbl in t)
                        tablesToAnalyze.Add(tbl);
                }
                return tablesToAnalyze;
            }
        }

        /// <summary>
        /// Keeps only indexes whose IndexSize is at least sizethreshold. The analyze button passes
        /// -1 when the exclude box is unchecked, so then no index is dropped for size.
        /// </summary>
        private List<index> GetIndexesToAnalyze(SqlConnection conn, string database, List<string> tablesToAnalyze, long sizethreshold)
        {
            using (Log.InfoCall("GetIndexesToAnalyze"))
                {
                    var indexesToAnalyze = new List<index>();
                    foreach (var table in tablesToAnalyze)
                    {
                        // SQLhelper.IsSQL2000 is asked again for each table and passed to
                        // GetIndexes along with the table name.
                        foreach (var index in SQLhelper.GetIndexes(conn, database, table, SQLhelper.IsSQL2000(conn, database)))
                        {
                            if(index.IndexSize >= sizethreshold)
                                indexesToAnalyze.Add(index);
                        }
                    }
                    return indexesToAnalyze;
                }
        }

		/// <summary>
		/// Resolves to a per-product folder under the user's local application data folder;
		/// servers.xml is kept there.
		/// </summary>
		private string GetSettingsPath()
		{
			using (Log.InfoCall("GetSettingsPath"))
			{
                return Path.Combine(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Melretro"), Constants.ProductName);
			}
		}

		/// <summary>
		/// Index 0 of the authentication combo box is Windows authentication and any other index is
		/// SQL Server authentication; every other value is copied as typed.
		/// </summary>
		private Configuration BuildConfig()
		{
			using (var ec = Log.InfoCall("BuildConfig"))
			{
				var config = new Configuration()
				{
					AuthenticationType =_AuthenticationTypeCmBx.SelectedIndex == 0 ? AuthenticationTypeEnum.WindowsAuthentication : AuthenticationTypeEnum.SQLServerAuthentication,
					Password = _PasswordTxBx.Text,
					RememberPassword = _RememberPasswordChkBx.Checked,
					ServerName = _ServerNameCmBx.Text,
					UserName = _LoginTxBx.Text
				};
				return config;
			}
		}

		/// <summary>
		/// Matches by server name ignoring case and updates every match; an unknown server is
		/// appended both to the list and to the server combo box.
		/// </summary>
		private void MaintainServerList(Configuration config)
		{
			using (var ec = Log.InfoCall("MaintainServerList"))
			{
				bool serverFound = false;
				foreach (var server in servers)
				{
					if (string.Compare(server.ServerName, config.ServerName, true) == 0)
					{
						server.AuthenticationType = config.AuthenticationType;
						server.UserName = config.UserName;
						// A password is kept only when "remember" is ticked; otherwise an empty
						// string is stored.
						server.Password = (config.RememberPassword) ? config.Password : string.Empty;
						serverFound = true;
					}
				}
				if (!serverFound)
				{
					var server = new ServerInfo();
					server.ServerName = config.ServerName;
					server.AuthenticationType = config.AuthenticationType;
					server.UserName = config.UserName;
					server.Password = (config.RememberPassword) ? config.Password : string.Empty;
					servers.Add(server);
					_ServerNameCmBx.Items.Add(server.ServerName);
				}
			}
		}

		/// <summary>
		/// Writes the server list to servers.xml, replacing the file. Each password is swapped for
		/// its encrypted form only while serializing, and the finally block puts the plain
		/// passwords back by index.
		/// </summary>
		private void SaveServerList()
		{
			using (var ec = Log.InfoCall("SaveServerList"))
			{
				// A null or empty list writes nothing, so any existing file is left as it was.
				if (servers == null)
					return;
				if (servers.Count < 1)
					return;
				if (!Directory.Exists(SettingsPath))
					Directory.CreateDirectory(SettingsPath);
				var ser = new XmlSerializer(typeof(List<ServerInfo>));
				var passwords = new List<string>();
				foreach (var server in servers)
				{
					passwords.Add(server.Password);
					server.Password = ProtectPassword(server.Password);
				}
				try
				{
					using (var w = new FileStream(ServersFile, FileMode.Create))
					{
						ser.Serialize(w, servers);
						w.Close();
					}
				}
				finally
				{
					// Restores by position, so the list must not be reordered between the encrypt
					// loop and here.
					for (int i = 0; i < passwords.Count; i++)
						servers[i].Password = passwords[i];
				}
			}
		}

		/// <summary>
		/// Encrypts with Windows DPAPI for the current user and stores the bytes as Base64; null or
		/// empty passwords pass through unchanged.
		/// </summary>
		private static string ProtectPassword(string password)
		{
			if (string.IsNullOrEmpty(password))
				return password;
			var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(data);
		}

		/// <summary>
		/// Reverses ProtectPassword. Text that is not Base64 or cannot be decrypted by this user
		/// comes back unchanged, so a file holding plain passwords still loads.
		/// </summary>
		private static string UnprotectPassword(string stored)
		{
			if (string.IsNullOrEmpty(stored))
				return stored;
			try
			{
				var data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
				return Encoding.UTF8.GetString(data);
			}
			catch (FormatException)
			{
				return stored;
			}
			catch (CryptographicException)
			{
				return stored;
			}
		}

		/// <summary>
		/// When servers.xml is missing an empty list is used; otherwise each loaded server's
		/// password is decrypted in place after deserializing.
		/// </summary>
		private void LoadServerList()
		{
			using (var ec = Log.InfoCall("LoadServerList"))
			{
				if (File.Exists(ServersFile))
				{
					var ser = new XmlSerializer(typeof(List<ServerInfo>));
					using (var r = new FileStream(ServersFile, FileMode.Open))
					{
						servers = (List<ServerInfo>)ser.Deserialize(r);
						r.Close();
					}
					if (servers != null)
					{
						foreach (var server in servers)
						{
							if (server != null)
								server.Password = UnprotectPassword(server.Password);
						}
					}
				}
				else
					servers = new List<ServerInfo>();
			}
		}

		/// <summary>
		/// Fails only when the exclude box is ticked with no size text; a non-numeric size is
		/// handled by _ExcludeSizeTxBx_Leave and SizeThreshold.
		/// </summary>
		private bool ValidateExcludeSmallChkBx()
		{
			using (Log.InfoCall("ValidateExcludeSmallChkBx"))
			{
				if (_ExcludeSmallChkBx.Checked && string.IsNullOrEmpty(_ExcludeSizeTxBx.Text))
				{
					MessageBox.Show(this, "No size threshold specified.  Please enter minimum table size in Kilobytes.", "Missing Threshold",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					_ExcludeSizeTxBx.Focus();
					return false;
				}
				return true;
			}
		}

		private bool ValidateServerName()
		{
			using (Log.InfoCall("ValidateServerName"))
			{
				if (string.IsNullOrEmpty(_ServerNameCmBx.Text))
				{
					MessageBox.Show(this, "No server name specified.  Please enter or select a server.", "Missing Server Name",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					_ServerNameCmBx.Focus();
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Rejects no selection, an empty item and the "retrieving" placeholder (compared ignoring
		/// case), then shows a warning and focuses the database box.
		/// </summary>
		private bool ValidateDatabaseName()
		{
			using (var ec = Log.InfoCall("ValidateDatabaseName"))
			{
			    var valid = true;
				if (_DatabaseCmBx.SelectedItem == null)
					valid = false;
				else
				{
					if (String.IsNullOrEmpty(_DatabaseCmBx.SelectedItem.ToString()))
						valid = false;
					if (String.Compare(_DatabaseCmBx.SelectedItem.ToString(), Constants.RetrievingStr, true) == 0)
						valid = false;
				}
				if (!valid)
				{
					MessageBox.Show(this, "No database name specified.  Please select a database.", "Missing DatabaseName",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					_DatabaseCmBx.Focus();
				}
                return valid;
			}
		}

		/// <summary>
		/// No selection is valid and means all tables; only the "No tables found" placeholder is
		/// refused, and no message is shown.
		/// </summary>
		private bool ValidateTableName()
		{
            using (var ec = Log.InfoCall("ValidateTableName"))
            {
                var valid = true;
                if (_TableCmBx.SelectedIndex >= 0)
                {
                    if (String.Compare(_TableCmBx.SelectedItem.ToString(), NoTablesStr, true) == 0)
                        valid = false;
                }
                return valid;
            }
		}

		/// <summary>
		/// Accepts "low - high" text with an optional percent sign and requires low &lt; high. For
		/// example "10 - 30 %" becomes "10 - 30 ", splits on '-' into "10 " and " 30 ", and
		/// int.TryParse accepts the surrounding spaces. A negative number adds a third part and
		/// fails.
		/// </summary>
		private bool ValidateFragmentationThresholdString(string s, out int low, out int high)
		{
			using (var ec = Log.InfoCall("ValidateFragmentationThresholdString"))
			{
				low = high = 0;
				var numbers = s.Replace("%", "");
				var parts = numbers.Split('-');
				if (parts.Length != 2)
					return false;
				if (!int.TryParse(parts[0], out low))
					return false;
				if (!int.TryParse(parts[1], out high))
					return false;
				if (low >= high)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Both authentication switches clear the login, password and remember box; they differ
		/// only in whether those controls are enabled.
		/// </summary>
		private void switchToSQLAuthentication()
		{
			using (Log.InfoCall("switchToSQLAuthentication"))
			{
				_LoginTxBx.Text = string.Empty;
				_LoginTxBx.Enabled = true;
				labelX3.Enabled = true;
				_PasswordTxBx.Text = string.Empty;
				_PasswordTxBx.Enabled = true;
				labelX4.Enabled = true;
				_RememberPasswordChkBx.Checked = false;
				_RememberPasswordChkBx.Enabled = true;
			}
		}

		private void switchToWindowsAuthentication()
		{
			using (Log.InfoCall("switchToWindowsAuthentication"))
			{
				_LoginTxBx.Text = string.Empty;
				_LoginTxBx.Enabled = false;
				labelX3.Enabled = false;
				_PasswordTxBx.Text = string.Empty;
				_PasswordTxBx.Enabled = false;
				labelX4.Enabled = false;
				_RememberPasswordChkBx.Checked = false;
				_RememberPasswordChkBx.Enabled = false;
			}
		}

		/// <summary>
		/// Rebuilds the server combo box from the loaded list, skipping entries with no name.
		/// </summary>
		private void LoadServersCmBx()
		{
			using (Log.InfoCall("LoadServersCmBx"))
			{
				_ServerNameCmBx.Items.Clear();
				foreach (var server in servers)
				{
					if (!string.IsNullOrEmpty(server.ServerName))
						_ServerNameCmBx.Items.Add(server.ServerName);
				}
			}
		}

		/// <summary>
		/// Clearing the items leaves no database selected, so the table reset that follows disables
		/// the table box.
		/// </summary>
		private void ResetDatabaseDropDown()
		{
			using (Log.InfoCall("ResetDatabaseDropDown"))
			{
				_DatabaseCmBx.Enabled = true;
				_RefreshDatabaseListBtn.Enabled = _DatabaseCmBx.Enabled;
				_DatabaseCmBx.BeginUpdate();
				_DatabaseCmBx.Items.Clear();
				_DatabaseCmBx.EndUpdate();
				ResetTableDropDown();
			}
		}

		private void ResetTableDropDown()
		{
			using (Log.InfoCall("ResetTableDropDown"))
			{
				// The table box and its refresh button are usable only while a database is
				// selected.
				_TableCmBx.Enabled = _DatabaseCmBx.SelectedItem != null;
				_RefreshTableListBtn.Enabled = _TableCmBx.Enabled;
				_TableCmBx.BeginUpdate();
				_TableCmBx.Items.Clear();
				_TableCmBx.EndUpdate();
			}
		}

		/// <summary>
		/// Column names must match those looked up by the Add...Column methods and the cell
		/// painter; Fragmentation and FillFactor are stored as fractions.
		/// </summary>
		private DataTable CreateDataTable()
		{
			using (var ec = Log.InfoCall("CreateDataTable"))
			{
				var dt = new DataTable();
				dt.Columns.Add("Table", typeof(string));
				dt.Columns.Add("IndexName", typeof(string));
				dt.Columns.Add("IndexType", typeof(string));
				dt.Columns.Add("IndexSize", typeof(long));
				dt.Columns.Add("Fragmentation", typeof(double));
				dt.Columns.Add("FillFactor", typeof(double));
				return dt;
			}
		}

		/// <summary>
		/// Copies each result's values into a new row, so clearing the result list afterwards
		/// leaves the grid's data intact.
		/// </summary>
		private DataTable CreateDataTableFromResults(List<FragmentationData> results)
		{
			using (var ec = Log.InfoCall("CreateDataTableFromResults"))
			{
				var dt = CreateDataTable();
				foreach (var result in results)
				{
					dt.Rows.Add(result.TableName, result.IndexName, result.IndexType, result.IndexSize,
						result.Fragmentation, result.FillFactor);
				}
				return dt;
			}
		}

		/// <summary>
		/// Column setup runs only once the bound table has produced columns; the grid is redrawn
		/// either way.
		/// </summary>
		private void SetGridColumns()
		{
			using (Log.InfoCall("SetGridColumns"))
			{
				if (dataGridViewX1 != null && dataGridViewX1.Columns.Count > 0)
					AddGridColumns();
				dataGridViewX1.Invalidate();
				dataGridViewX1.Refresh();
			}
		}

		/// <summary>
		/// Hides every column, then shows the six known ones in a fixed order, each starting 60
		/// wide.
		/// </summary>
		private void AddGridColumns()
		{
			using (var ec = Log.InfoCall("AddGridColumns"))
			{
				int displayIndex = 0;
				foreach (DataGridViewColumn c in dataGridViewX1.Columns)
				{
					c.Visible = false;
				}
                dataGridViewX1.AllowUserToResizeColumns = true;
				AddTableColumn(60, displayIndex++, DataGridViewAutoSizeColumnMode.NotSet);
				AddIndexNameColumn(60, displayIndex++, DataGridViewAutoSizeColumnMode.NotSet);
				AddIndexTypeColumn(60, displayIndex++, DataGridViewAutoSizeColumnMode.NotSet);
				AddIndexSizeColumn(60, displayIndex++, DataGridViewAutoSizeColumnMode.NotSet);
				AddFragmentationColumn(60, displayIndex++, DataGridViewAutoSizeColumnMode.NotSet);
				AddFillFactorColumn(60, displayIndex++, DataGridViewAutoSizeColumnMode.NotSet);
			}
		}

		/// <summary>
		/// Each Add...Column method does nothing when its column is missing; otherwise it shows the
		/// column at the given display position and sets its width, header, tooltip and read-only
		/// flag.
		/// </summary>
		private void AddTableColumn(int width, int dispalyIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
		{
            using (var ec = Log.InfoCall("AddTableColumn"))
            {
                if (dataGridViewX1.Columns.Contains("Table"))
                {
                    int x = dataGridViewX1.Columns["Table"].Index;
                    dataGridViewX1.Columns[x].Visible = true;
                    dataGridViewX1.Columns[x].DisplayIndex = dispalyIndex;
                    dataGridViewX1.Columns[x].Width = width;
                    dataGridViewX1.Columns[x].MinimumWidth = 20;
                    dataGridViewX1.Columns[x].HeaderText = "Table";
                    dataGridViewX1.Columns[x].ToolTipText = "Table Name";
                    dataGridViewX1.Columns[x].ReadOnly = true;
                }
            }
		}

		private void AddIndexNameColumn(int width, int dispalyIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
		{
            using (var ec = Log.InfoCall("AddIndexNameColumn"))
            {
                if (dataGridViewX1.Columns.Contains("IndexName"))
                {
                    int x = dataGridViewX1.Columns["IndexName"].Index;
                    dataGridViewX1.Columns[x].Visible = true;
                    dataGridViewX1.Columns[x].DisplayIndex = dispalyIndex;
                    dataGridViewX1.Columns[x].Width = width;
                    dataGridViewX1.Columns[x].MinimumWidth = 20;
                    dataGridViewX1.Columns[x].HeaderText = "Index";
                    dataGridViewX1.Columns[x].ToolTipText = "Index Name";
                    dataGridViewX1.Columns[x].ReadOnly = true;
                    dataGridViewX1.Columns[x].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
		}

		private void AddIndexTypeColumn(int width, int dispalyIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
		{
			using (var ec = Log.InfoCall("AddIndexTypeColumn"))
			{
				if (dataGridViewX1.Columns.Contains("IndexType"))
				{
					int x = dataGridViewX1.Columns["IndexType"].Index;
					dataGridViewX1.Columns[x].Visible = true;
					dataGridViewX1.Columns[x].DisplayIndex = dispalyIndex;
					dataGridViewX1.Columns[x].Width = width;
					dataGridViewX1.Columns[x].MinimumWidth = 110;
					dataGridViewX1.Columns[x].HeaderText = "Type";
					dataGridViewX1.Columns[x].ToolTipText = "Index Type";
					dataGridViewX1.Columns[x].ReadOnly = true;
					dataGridViewX1.Columns[x].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
			}
		}

		private void AddIndexSizeColumn(int width, int dispalyIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
		{
			using (var ec = Log.InfoCall("AddIndexSizeColumn"))
			{
				if (dataGridViewX1.Columns.Contains("IndexSize"))
				{
					int x = dataGridViewX1.Columns["IndexSize"].Index;
					dataGridViewX1.Columns[x].Visible = true;
					dataGridViewX1.Columns[x].DisplayIndex = dispalyIndex;
					dataGridViewX1.Columns[x].Width = width;
					dataGridViewX1.Columns[x].MinimumWidth = 60;
					dataGridViewX1.Columns[x].HeaderText = "Size (KB)";
					dataGridViewX1.Columns[x].ToolTipText = "Index Size in KB";
					dataGridViewX1.Columns[x].ReadOnly = true;
					dataGridViewX1.Columns[x].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
			}
		}

		private void AddFragmentationColumn(int width, int dispalyIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
		{
			using (var ec = Log.InfoCall("AddFragmentationColumn"))
			{
				if (dataGridViewX1.Columns.Contains("Fragmentation"))
				{
					int x = dataGridViewX1.Columns["Fragmentation"].Index;
					dataGridViewX1.Columns[x].Visible = true;
					dataGridViewX1.Columns[x].DisplayIndex = dispalyIndex;
					dataGridViewX1.Columns[x].Width = width;
					dataGridViewX1.Columns[x].MinimumWidth = 45;
					dataGridViewX1.Columns[x].HeaderText = "Frag %";
					dataGridViewX1.Columns[x].ToolTipText = "Fragmentation Percentage";
					dataGridViewX1.Columns[x].ReadOnly = true;
					dataGridViewX1.Columns[x].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					// "P0" multiplies by 100, so a stored 0.25 shows as "25 %".
					dataGridViewX1.Columns[x].DefaultCellStyle.Format = "P0";
				}
			}
		}

		private void AddFillFactorColumn(int width, int dispalyIndex, DataGridViewAutoSizeColumnMode autoSizeMode)
		{
			using (var ec = Log.InfoCall("AddFillFactorColumn"))
			{
				if (dataGridViewX1.Columns.Contains("FillFactor"))
				{
					int x = dataGridViewX1.Columns["FillFactor"].Index;
					dataGridViewX1.Columns[x].Visible = true;
					dataGridViewX1.Columns[x].DisplayIndex = dispalyIndex;
					dataGridViewX1.Columns[x].Width = width;
					dataGridViewX1.Columns[x].MinimumWidth = 45;
					dataGridViewX1.Columns[x].HeaderText = "Fill Factor";
					dataGridViewX1.Columns[x].ToolTipText = "Fill Factor";
					dataGridViewX1.Columns[x].ReadOnly = true;
					dataGridViewX1.Columns[x].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					dataGridViewX1.Columns[x].DefaultCellStyle.Format = "P0";
				}
			}
		}

		/// <summary>
		/// Fills the cell, inset by 2 pixels, with the bar colour, then draws a bevel: silver
		/// 1-pixel lines along the top and left, and 2-pixel slate-gray lines along the bottom and
		/// right.
		/// </summary>
		private void DrawBar(bool rowSelected, DataGridViewCellPaintingEventArgs e, Color backColor, Color barBackColor)
		{
			using (var ec = Log.InfoCall("DrawBar"))
			{
				// Keeps the bar at least 2 pixels wide in very narrow cells.
				int iWidth = Math.Max(e.CellBounds.Width - 4, 2);
				var rc = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 2, iWidth, e.CellBounds.Height - 4);
				var rcBorder = e.CellBounds;
				rcBorder.Inflate(-2, -2);
				using (var back = new SolidBrush(backColor))
				using (var barbackBrush = new SolidBrush(barBackColor))
				{
					e.Graphics.FillRectangle(barbackBrush, rcBorder);
					e.Graphics.FillRectangle(back, rc);
					using (var borderPen = new Pen(Color.Silver))
					{
						borderPen.Width = 1;
						e.Graphics.DrawLine(borderPen, rcBorder.Left, rcBorder.Top - 1, rcBorder.Right, rcBorder.Top - 1);
						e.Graphics.DrawLine(borderPen, rcBorder.Left, rcBorder.Top - 1, rcBorder.Left, rcBorder.Bottom - 1);
						borderPen.Color = Color.LightSlateGray;
						borderPen.Width = 2;
						e.Graphics.DrawLine(borderPen, rcBorder.Left, rcBorder.Bottom - 1, rcBorder.Right, rcBorder.Bottom - 1);
						e.Graphics.DrawLine(borderPen, rcBorder.Right, rcBorder.Bottom - 1, rcBorder.Right, rcBorder.Top);
					}
				}
			}
		}

		/// <summary>
		/// Binds a fresh table built from FragmentationResults, sets up the columns, and sorts by
		/// the first column (Table) ascending.
		/// </summary>
		private void FillGrid()
		{
			using (Log.InfoCall("FillGrid"))
			{
                _bindingSource.DataSource = CreateDataTableFromResults(FragmentationResults);
                dataGridViewX1.DataSource = _bindingSource;
				SetGridColumns();
				dataGridViewX1.Sort(dataGridViewX1.Columns[0], ListSortDirection.Ascending);
			}
		}
		
		/// <summary>
		/// Paints the cell in layers: background and selection first, then the coloured bar, then
		/// the text in the given colour on top.
		/// </summary>
		private void FlagCurrentCell(DataGridViewCellPaintingEventArgs e, Color barColor, Color textColor)
		{
			using (Log.InfoCall("FlagCurrentCell"))
			{
				e.CellStyle.SelectionBackColor = Color.FromArgb(255, 210, 0);
				e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground
					| DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
				DrawBar(dataGridViewX1.Rows[e.RowIndex].Selected, e, barColor, barColor);

				e.CellStyle.ForeColor = textColor;
				e.CellStyle.SelectionForeColor = textColor;
				e.PaintContent(e.CellBounds);
				// Marks the cell as painted so the grid's default painting does not draw over the
				// bar.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Assumes the grid has at least six columns, which the six-column DataTable bound at load
		/// provides.
		/// </summary>
		private Int32[] SaveColumnWidths()
		{
			using (var ec = Log.InfoCall("SaveColumnWidths"))
			{
				var width = new Int32[6];
				width[0] = dataGridViewX1.Columns[0].Width;
				width[1] = dataGridViewX1.Columns[1].Width;
				width[2] = dataGridViewX1.Columns[2].Width;
				width[3] = dataGridViewX1.Columns[3].Width;
				width[4] = dataGridViewX1.Columns[4].Width;
				width[5] = dataGridViewX1.Columns[5].Width;
				return width;
			}
		}

		private void RestoreColumnWidth(Int32[] ColumnWidthArray)
		{
			using (var ec = Log.InfoCall("RestoreColumnWidth"))
			{
				dataGridViewX1.Columns[0].Width = ColumnWidthArray[0];
				dataGridViewX1.Columns[1].Width = ColumnWidthArray[1];
				dataGridViewX1.Columns[2].Width = ColumnWidthArray[2];
				dataGridViewX1.Columns[3].Width = ColumnWidthArray[3];
				dataGridViewX1.Columns[4].Width = ColumnWidthArray[4];
				dataGridViewX1.Columns[5].Width = ColumnWidthArray[5];
			}
		}

		/// <summary>
		/// Swaps in an empty table of the same shape while keeping the user's column widths, so the
		/// grid empties without jumping.
		/// </summary>
		private void ClearDataGrid()
		{
			var colWidths = SaveColumnWidths();
			_bindingSource.DataSource = CreateDataTable();
			SetGridColumns();
			RestoreColumnWidth(colWidths);
			dataGridViewX1.Refresh();
		}

		private void labelItem2_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(Constants.SuggestionForumURL);
		}

		/// <summary>
		/// Blanks text that is not an integer and returns focus to the box; empty text is allowed.
		/// </summary>
		private void _ExcludeSizeTxBx_Leave(object sender, EventArgs e)
		{
			var t = sender as TextBox;
			if (t == null)
				return;
			if (String.IsNullOrEmpty(t.Text))
				return;
			int i;
			if (int.TryParse(t.Text, out i))
				return;
			MessageBox.Show(this, "Please enter an integer.", "Invalid # of KB", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			t.Text = String.Empty;
			t.Focus();
		}

		/// <summary>
		/// Paints only data cells of the Fragmentation column. The stored fraction is scaled to a
		/// percent and compared with the thresholds, e.g. 0.25 becomes 25, which with defaults 10
		/// and 30 is yellow with black text.
		/// </summary>
		private void dataGridViewX1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (dataGridViewX1.Columns["Fragmentation"].Index == e.ColumnIndex && e.RowIndex >= 0)
			{
				var v = double.Parse(e.Value.ToString()) * 100.0;
				if (v < WarningThreshold)
					FlagCurrentCell(e, Color.LimeGreen, Color.White);
				else if (v < Criticalthreshold)
					FlagCurrentCell(e, Color.Yellow, Color.Black);
				else
					FlagCurrentCell(e, Color.Red, Color.White);
			}
		}

		/// <summary>
		/// The loading panel is shown and the button disabled up front; each failed validation
		/// undoes both before returning.
		/// </summary>
		private void buttonGetFragmentation_Click(object sender, EventArgs e)
		{
            _LoadingPnl.Visible = true;
			_GetDataBtn.Enabled = false;
			if (!ValidateExcludeSmallChkBx())
			{
                _LoadingPnl.Visible = false;
                _GetDataBtn.Enabled = true;
				return;
			}
			if (!ValidateServerName())
			{
                _LoadingPnl.Visible = false;
                _GetDataBtn.Enabled = true;
				return;
			}
			if (!ValidateDatabaseName())
			{
                _LoadingPnl.Visible = false;
                _GetDataBtn.Enabled = true;
				return;
			}
			if (!ValidateTableName())
			{
                _LoadingPnl.Visible = false;
                _GetDataBtn.Enabled = true;
				return;
			}
			var db = _DatabaseCmBx.SelectedItem.ToString();
            // No table selected yields an empty name, and so does the "analyze all" entry below;
            // either way every table is analyzed.
            var tbl = (_TableCmBx.SelectedIndex >= 0) ? _TableCmBx.SelectedItem.ToString() : "";
			if (string.Compare(tbl, AllTablesStr, true) == 0) 
				tbl = "";
            // Stays a long in both branches because the worker unboxes the argument with (long);
            // boxing an int here would throw there.
            var sizethreshold = _ExcludeSmallChkBx.Checked ? SizeThreshold : -1;
			// The connection is read here on the UI thread because its getter reads form controls.
			// The argument order (connection, database, table, size) must match
			// AnalysisWorker_DoWork.
			AnalysisWorker.RunWorkerAsync(new object[] { conn, db, tbl, sizethreshold });
		}

        private void AnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A pool thread keeps the name that an earlier worker gave it, and a name can be set
            // only once.
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = "AnalysisWorker";
            using (var ec = Log.InfoCall("AnalysisWorker_DoWork"))
            {
                var o = e.Argument as object[];
                var c = o[0] as SqlConnection;
                // The database and table come from element 1 and 2 and the size threshold from
                // element 3.
                GetFragmentationData(c, o[1].ToString(), o[2].ToString(), (long)o[3]);
            }
        }

		private void AnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed analysis leaves the grid as it was and says why.
			if (e.Error != null)
			{
				Log.Error(e.Error);
				MessageBox.Show(this, e.Error.Message, "Analysis failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				_GetDataBtn.Enabled = true;
				_LoadingPnl.Visible = false;
				return;
			}
			// Widths are taken before FillGrid rebinds the grid; after the first load they are put
			// back, and the first load autosizes instead.
			var colWidths = SaveColumnWidths();
			FillGrid();
			if (FirstDataLoaded)
				RestoreColumnWidth(colWidths);
			else
			{
				dataGridViewX1.AutoResizeColumns();
				FirstDataLoaded = true;
			}
			// The grid already holds its own copy of the values, so the list can be emptied.
			FragmentationResults.Clear();
			// Records the server and credentials as they stand in the form now, so servers.xml on
			// close includes a server once it has been analyzed.
			MaintainServerList(BuildConfig());
			_GetDataBtn.Enabled = true;
			_LoadingPnl.Visible = false;
		}

		private void _RefreshDatabaseListBtn_Click(object sender, EventArgs e)
		{
			ResetDatabaseDropDown();
		}

		private void _RefreshTableListBtn_Click(object sender, EventArgs e)
		{
			ResetTableDropDown();
		}

		/// <summary>
		/// Binds an empty table first so the grid has its six columns before any analysis, as the
		/// column width methods expect.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			_bindingSource.DataSource = CreateDataTable();
			dataGridViewX1.DataSource = _bindingSource;
			SetGridColumns();
			dataGridViewX1.AutoResizeColumns();
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveServerList();
		}

		private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			labelItem2_Click(sender, hlpevent);
		}

		/// <summary>
		/// Index 1 is SQL Server authentication; every other index is treated as Windows.
		/// </summary>
		private void _AuthenticationTypeCmBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_AuthenticationTypeCmBx.SelectedIndex == 1)
				switchToSQLAuthentication();
			else
				switchToWindowsAuthentication();
		}

		/// <summary>
		/// Fills credentials from the saved entry for the chosen server, then drops the old
		/// connection and clears the database list, table list and grid.
		/// </summary>
		private void _ServerNameCmBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			var serverName = _ServerNameCmBx.SelectedItem as string;
			if (string.IsNullOrEmpty(serverName))
				return;
			foreach (var server in servers)
			{
				if (string.Compare(server.ServerName, serverName, true) == 0)
				{
					// The authentication index is set before login and password because changing
					// it runs a switch method that clears those fields.
					_AuthenticationTypeCmBx.SelectedIndex = (server.AuthenticationType == AuthenticationTypeEnum.WindowsAuthentication) ? 0 : 1;
					_LoginTxBx.Text = server.UserName;
					_PasswordTxBx.Text = server.Password;
					// A saved non-empty password means it was stored with "remember" ticked.
					_RememberPasswordChkBx.Checked = !String.IsNullOrEmpty(_PasswordTxBx.Text);
				}
			}
            conn = null;
            ResetDatabaseDropDown();
            ClearDataGrid();
		}

		/// <summary>
		/// Typing a server name clears the password and connection. ResetDatabaseDropDown enables
		/// the database box unconditionally, so the next line disables it again when the name is
		/// empty.
		/// </summary>
		private void _ServerNameCmBx_TextUpdate(object sender, EventArgs e)
		{
			_PasswordTxBx.Clear();
			_RememberPasswordChkBx.Checked = false;
            conn = null;
            ResetDatabaseDropDown();
			_DatabaseCmBx.Enabled = !String.IsNullOrEmpty(_ServerNameCmBx.Text);
			_RefreshDatabaseListBtn.Enabled = _DatabaseCmBx.Enabled;
		}

		/// <summary>
		/// Fetches databases only on a click while the list is empty; the placeholder added first
		/// makes later clicks skip the fetch while the worker runs.
		/// </summary>
		private void _DatabaseCmBx_Click(object sender, EventArgs e)
		{
			using (var ec = Log.InfoCall("_DatabaseCmBx_Click"))
			{
				if (ValidateServerName() && _DatabaseCmBx.Items.Count == 0)
				{
					_DatabaseCmBx.Items.Add(Constants.RetrievingStr);
					if (SQLhelper.ConnectionReady(conn))
						DatabaseListWorker.RunWorkerAsync(conn);
					else
					{
						var msg = string.Format("Failed to connect to SQL Server '{0}'.  Please ensure that server\\instance and credentials are correct.",
							conn.DataSource);
						MessageBox.Show(this, msg, "Connection failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ResetDatabaseDropDown();
					}
				}
			}
		}

		private void DatabaseListWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (Thread.CurrentThread.Name == null)
				Thread.CurrentThread.Name = "DatabaseListWorker";
			using (var ec = Log.InfoCall("DataBaseListWorker_DoWork"))
			{
				e.Result = SQLhelper.GetDatabases(e.Argument as SqlConnection);
			}
		}

		/// <summary>
		/// Replaces the placeholder with the fetched names, or with "No databases found" when the
		/// result is not a list of strings.
		/// </summary>
		private void DatabaseListWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (var ec = Log.InfoCall("DataBaseListWorker_RunWorkerCompleted"))
			{
				var l = e.Result as List<string>;
				_DatabaseCmBx.Items.Clear();
				if (l == null)
				{
					_DatabaseCmBx.Items.Add("No databases found");
				}
				else
				{
					_DatabaseCmBx.Items.AddRange(l.ToArray());
				}
			}
		}

		/// <summary>
		/// A new database invalidates the table list and grid; it also enables the analyze button.
		/// </summary>
		private void _DatabaseCmBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			ResetTableDropDown();
			ClearDataGrid();
			_GetDataBtn.Enabled = true;
		}

		/// <summary>
		/// Same lazy fetch as the database box, passing the connection and the selected database to
		/// the table worker.
		/// </summary>
		private void _TableCmBx_Click(object sender, EventArgs e)
		{
			using (var ec = Log.InfoCall("_TableCmBx_Click"))
			{
				if (ValidateServerName() && _TableCmBx.Items.Count == 0)
				{
					_TableCmBx.Items.Add(Constants.RetrievingStr);
					if (SQLhelper.ConnectionReady(conn))
                        TableListWorker.RunWorkerAsync(new object[] { conn, _DatabaseCmBx.SelectedItem });
					else
					{
						var msg = string.Format("Failed to connect to SQL Server '{0}'.  Please ensure that server\\instance and credentials are correct.",
							conn.DataSource);
						MessageBox.Show(this, msg, "Connection failure", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
						ResetTableDropDown();
					}
				}
			}
		}

		private void TableListWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (Thread.CurrentThread.Name == null)
				Thread.CurrentThread.Name = "TableListWorker";
			using (var ec = Log.InfoCall("TableListWorker_DoWork"))
			{
			    // Element 0 is the connection and element 1 the database name.
			    var o = e.Argument as object[];
				e.Result = SQLhelper.GetTables(o[0] as SqlConnection, o[1].ToString());
			}
		}

		/// <summary>
		/// A null or empty result leaves only the "No tables found" placeholder; otherwise the
		/// "analyze all" entry is added to the real tables.
		/// </summary>
		private void TableListWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (var ec = Log.InfoCall("TableListWorker_RunWorkerCompleted"))
			{
				var l = e.Result as List<string>;
				_TableCmBx.Items.Clear();
				if (l == null)
					_TableCmBx.Items.Add(NoTablesStr);
				else
				{
					if (l.Count == 0)
						_TableCmBx.Items.Add(NoTablesStr);
					else
					{
						l.Add(AllTablesStr);
						_TableCmBx.Items.AddRange(l.ToArray());
					}
				}
			}
		}

		private void _TableCmBx_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClearDataGrid();
		}

		/// <summary>
		/// Each Enter handler saves the box text so that Leave can put it back on invalid input.
		/// </summary>
		private void _NormalFragmentationThresholdTxBx_Enter(object sender, EventArgs e)
		{
			_NormalThesholdTemp = _NormalFragmentationThresholdTxBx.Text;
		}

		private void _WarningFragmentationThresholdTxBx_Enter(object sender, EventArgs e)
		{
			_WarningThesholdTemp = _WarningFragmentationThresholdTxBx.Text;
		}

		private void _CriticalFragmentationThresholdTxBx_Enter(object sender, EventArgs e)
		{
			_CriticalThesholdTemp = _CriticalFragmentationThresholdTxBx.Text;
		}

		/// <summary>
		/// Only the upper bound is used, as the new warning threshold. For example "0 - 20" with
		/// critical 30 sets warning to 20, while "0 - 40" is refused by the setter and the text is
		/// rewritten to the old "0 - 10 %".
		/// </summary>
		private void _NormalFragmentationThresholdTxBx_Leave(object sender, EventArgs e)
		{
			using (var ec = Log.InfoCall("_NormalFragmentationThresholdTxBx_Leave"))
			{
				int low, high;
				if (ValidateFragmentationThresholdString(_NormalFragmentationThresholdTxBx.Text, out low, out high))
				{
					// The setter may refuse the value, so both boxes are rewritten from the
					// properties rather than from the typed text.
					WarningThreshold = high;
					_NormalFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, 0, WarningThreshold);
					_WarningFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, WarningThreshold, Criticalthreshold);
				}
				else
				{
					_NormalFragmentationThresholdTxBx.Text = _NormalThesholdTemp;
				}
			}
		}

		/// <summary>
		/// Without the early step, a range moving down works in order: with 10/30, "5 - 20" sets
		/// warning to 5 and then critical to 20. All three boxes are rewritten from whatever the
		/// setters kept.
		/// </summary>
		private void _WarningFragmentationThresholdTxBx_Leave(object sender, EventArgs e)
		{
			using (var ec = Log.InfoCall("_WarningFragmentationThresholdTxBx_Leave"))
			{
				int low, high;
				if (ValidateFragmentationThresholdString(_WarningFragmentationThresholdTxBx.Text, out low, out high))
				{
					// A range that moves both upward sets critical first, so that warning is checked
					// against the new critical. For example, with 10/30, entering "35 - 50" gives 35/50.
					if (low >= Criticalthreshold)
						Criticalthreshold = high;
					WarningThreshold = low;
					Criticalthreshold = high;
					_NormalFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, 0, WarningThreshold);
					_WarningFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, WarningThreshold, Criticalthreshold);
					_CriticalFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, Criticalthreshold, 100);
				}
				else
				{
					_WarningFragmentationThresholdTxBx.Text = _WarningThesholdTemp;
				}
			}
		}

		/// <summary>
		/// Only the lower bound is used, as the new critical threshold; the upper end always shows
		/// 100. For example "50 - 100" with warning 10 sets critical to 50.
		/// </summary>
		private void _CriticalFragmentationThresholdTxBx_Leave(object sender, EventArgs e)
		{
			using (var ec = Log.InfoCall("_CriticalFragmentationThresholdTxBx_Leave"))
			{
				int low, high;
				if (ValidateFragmentationThresholdString(_CriticalFragmentationThresholdTxBx.Text, out low, out high))
				{
					Criticalthreshold = low;
					_WarningFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, WarningThreshold, Criticalthreshold);
					_CriticalFragmentationThresholdTxBx.Text = string.Format(_ThresholdFormatString, Criticalthreshold, 100);
				}
				else
				{
					_CriticalFragmentationThresholdTxBx.Text = _CriticalThesholdTemp;
				}
			}
		}

		#endregion Methods 
	}
}
