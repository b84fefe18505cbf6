/*
 * Loads two electricity usage workbooks into dictionaries keyed by timestamp and compares them day
 * by day. Each workbook's first sheet has DATE and USAGE (kWh) headers in row 7.
 * UpdateChartAndGrid is the hub. It merges both files' dates by month and day into one fixed leap
 * year and splits each day's usage into peak, off-peak and super off-peak shares. It prices those
 * shares with CalculateCostByTiers against a running cumulative total, then fills the grid, both
 * charts and the data1/data2 maps. The summary, search and export handlers read back from the
 * grid, and the analysis and difference chart read data1/data2, so both see nothing until a file
 * has been loaded.
 */
using OfficeOpenXml;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ExcelAnalyzer {
	public partial class Form1 : Form {
		/// <summary>
		/// Raw readings per file, keyed by the full parsed timestamp with the kWh summed per exact
		/// timestamp. Each successful file selection replaces the whole dictionary, so a cancelled
		/// or rejected selection keeps the previous contents.
		/// </summary>
		private Dictionary<DateTime, double> dataFile1 = new Dictionary<DateTime, double>();
		private Dictionary<DateTime, double> dataFile2 = new Dictionary<DateTime, double>();

		/// <summary>
		/// Tier table whose entries set both thresholds in kWh of cumulative usage and a per-kWh
		/// price for each of the three time bands; the last tier is open-ended through
		/// double.MaxValue.
		/// </summary>
		private List<TierPricing> tiers2024 = new List<TierPricing> {
			new TierPricing { StartThreshold = 0, EndThreshold = 600, Peak = 0.13, OffPeak = 0.12, SuperOffPeak = 0.11 },
			new TierPricing { StartThreshold = 600, EndThreshold = 1000, Peak = 0.13, OffPeak = 0.12, SuperOffPeak = 0.11 },
			new TierPricing { StartThreshold = 1000, EndThreshold = double.MaxValue, Peak = 0.14, OffPeak = 0.13, SuperOffPeak = 0.12 }
		};
		/// <summary>
		/// Evaluated on every access, so a long-running session can switch tables when the clock's
		/// year changes without any file being reloaded. The year test picks the second table on a
		/// match and the first table otherwise.
		/// </summary>
		private List<TierPricing> currentTiers => DateTime.Now.Year == 2025 ? tiers2025 : tiers2024;
		/// <summary>
		/// These entries set only StartThreshold, so EndThreshold keeps its default of 0. Under
		/// CalculateCostByTiers' larger-threshold rule the tiers still end at 600, 1000 and
		/// double.MaxValue, the same bounds as the first table, with prices one cent higher.
		/// </summary>
		private List<TierPricing> tiers2025 = new List<TierPricing> {
			new TierPricing {  StartThreshold = 600, Peak = 0.14, OffPeak = 0.13, SuperOffPeak = 0.12 },
			new TierPricing {  StartThreshold = 1000, Peak = 0.14, OffPeak = 0.13, SuperOffPeak = 0.12 },
			new TierPricing { StartThreshold = double.MaxValue, Peak = 0.15, OffPeak = 0.14, SuperOffPeak = 0.13 }
		};
		/// <summary>
		/// InitializeComponent assigns these two fields first, then the constructor and
		/// SetupStatusStrip each point them at a newer strip; status writes reach whichever label
		/// was assigned last.
		/// </summary>
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		/// <summary>
		/// Per-day usage and cost for each file, keyed by month and day in the fixed normalization
		/// year. UpdateChartAndGrid and LoadData fill them with the same key set, and
		/// PerformAnalysis and the difference chart read them.
		/// </summary>
		private Dictionary<DateTime, (double Usage, double Cost)> data1;
		private Dictionary<DateTime, (double Usage, double Cost)> data2;

		public Form1() {
			InitializeComponent();

			// Call SetupStatusStrip after the components are initialized
			statusStrip = new StatusStrip();
			// This strip replaces the one assigned by InitializeComponent, and SetupStatusStrip
			// below replaces it again. Each is added to Controls, so the form holds all three
			// strips while the fields refer only to the last.
			statusLabel = new ToolStripStatusLabel { Text = "Ready", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
			statusStrip.Items.Add(statusLabel);
			this.Controls.Add(statusStrip);
			SetupStatusStrip();

			// Sets an EPPlus license before any handler can open an ExcelPackage, since every
			// workbook read or write happens later in button handlers.
			EPPlusLicense license = new EPPlusLicense();
			license.SetNonCommercialPersonal("JalriRex");

			// Both charts are constructed here rather than in InitializeComponent, which only
			// declares their fields. Every chart method assumes this has run, and docking to Fill
			// makes each chart take its panel's size.
			chart1 = new Chart();
			chart2 = new Chart();

			panel1.Controls.Add(chart1);
			chart1.Dock = DockStyle.Fill;
			panel2.Controls.Add(chart2);
			chart2.Dock = DockStyle.Fill;
			// Starting both maps empty means PerformAnalysis passes its null check before any file
			// is loaded and reports that no dates match.
			data1 = new Dictionary<DateTime, (double Usage, double Cost)>();
			data2 = new Dictionary<DateTime, (double Usage, double Cost)>();
		}
		/// <summary>
		/// Writes to whatever label statusLabel refers to at call time, which after construction is
		/// the one made in SetupStatusStrip.
		/// </summary>
		private void UpdateStatus(string message) {
			statusLabel.Text = message;
		}
		/// <summary>
		/// Every call makes a fresh strip and label, docks the strip to the bottom and repoints
		/// both fields. Strips made earlier stay on the form with their last text.
		/// </summary>
		private void SetupStatusStrip() {
			// Create and configure the status strip
			statusStrip = new StatusStrip();
			statusLabel = new ToolStripStatusLabel { Text = "Ready", Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
			statusStrip.Dock = DockStyle.Bottom;

			// Add the status label to the status strip
			statusStrip.Items.Add(statusLabel);

			// Add the status strip to the form
			this.Controls.Add(statusStrip);
		}
		/// <summary>
		/// Assigning a picker's Value raises ValueChanged when the value differs. The designer's
		/// values carry a time of day and these are at midnight, so FilterDataByDateRange runs here
		/// with both files still empty and writes an empty string to the text box.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e) {
			UpdateStatus("Form loaded. Please select files to analyze.");

			// Set default dates
			dateTimePickerStart.Value = new DateTime(2025, 6, 15);
			dateTimePickerEnd.Value = new DateTime(2025, 6, 22);
		}

		/// <summary>
		/// Empty handler; changing the scale control has no effect on the charts or grid.
		/// </summary>
		private void numScale_ValueChanged(object sender, EventArgs e) {

		}

		// Event handler for file selection button
		private void btnSelectFile1_Click(object sender, EventArgs e) {
			// A null path means the user cancelled or the file was rejected; dataFile1 then keeps
			// its earlier data and nothing is redrawn.
			string filePath = SelectSingleExcelFile();
			if (filePath == null) return; // If no file was selected, exit the method
			dataFile1 = LoadExcelData(filePath); // Load data from the selected file
			// The rebuild uses whatever dataFile2 holds at this moment, so after loading only File
			// 1 the File 2 columns, bars and line are 0 on every date.
			UpdateChartAndGrid(); // Update the chart and grid with the loaded data
			// Refresh paints the interim text at once, before the final message overwrites it
			// within the same handler; the same pattern recurs in several methods below.
			statusLabel.Text = $"Working...";
			statusStrip.Refresh();
			statusLabel.Text = "File 1 loaded successfully. Please select File 2.";
		}

		// Event handler for file selection button
		private void btnSelectFile2_Click(object sender, EventArgs e) {
			string filePath = SelectSingleExcelFile();
			if (filePath == null) return; // If no file was selected, exit the method
			// Mirrors the File 1 handler: replaces dataFile2 and redraws with the current
			// dataFile1.
			dataFile2 = LoadExcelData(filePath); // Load data from the selected file
			UpdateChartAndGrid(); // Update the chart and grid with the loaded data
			statusLabel.Text = $"Working...";
			statusStrip.Refresh();
			statusLabel.Text = "File 2 loaded successfully. Data ready for analysis.";
		}

		/// <summary>
		/// Returns a validated .xlsx path or null. Null comes back on cancel, on a wrong extension,
		/// a missing file, a zero-byte file or one under 1 KB, and each case except cancel shows
		/// its own message box.
		/// </summary>
		private string SelectSingleExcelFile() {
			using (OpenFileDialog openFileDialog = new OpenFileDialog()) {
				openFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
				openFileDialog.Multiselect = false;
				statusLabel.Text = $"Working...";
				statusStrip.Refresh();
				// Show the dialog and check if the user clicked OK
				if (openFileDialog.ShowDialog() != DialogResult.OK) {
					statusLabel.Text = "File selection cancelled.";
					return null; // User canceled
				}
				// Validate the selected file
				var filePath = openFileDialog.FileName;
				// The extension is lower-cased before the comparison, so "Report.XLSX" passes
				// while "Report.xls" is rejected even if the dialog filter was bypassed by typing
				// a name.
				if (Path.GetExtension(filePath).ToLower() != ".xlsx") {
					MessageBox.Show("Please select a valid Excel file (.xlsx).", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				// Check if the file exists and is not empty
				var fileInfo = new FileInfo(filePath);
				if (!fileInfo.Exists) {
					MessageBox.Show("Selected file does not exist.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				if (fileInfo.Length == 0) {
					MessageBox.Show("Selected file is empty.", "Empty File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				// The zero-length test above runs first so an empty file gets its own message; any
				// file from 1 to 1023 bytes lands here.
				if (fileInfo.Length < 1024) { // Arbitrary small file check
					MessageBox.Show("Selected file is too small to be valid.", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
				return filePath;
			}
		}

		/// <summary>
		/// Prices a block of usage against the tiers in ascending StartThreshold order, with the
		/// bound taken from cumulativeUsage, which the caller owns and which this method advances
		/// by the amount it prices. Tiers already passed are skipped. Usage left over after the
		/// last tier adds no cost. Zero or negative usage returns 0 and leaves the total unchanged.
		/// A tier ends at the larger of its two thresholds.
		/// </summary>
		private double CalculateCostByTiers(double usage, ref double cumulativeUsage, Func<TierPricing, double> getPrice) {
			double totalCost = 0;
			// Tiers are re-read from currentTiers and sorted on each call, so their order in the
			// list does not matter.
			foreach (var tier in currentTiers.OrderBy(t => t.StartThreshold)) {
				// A tier whose upper bound is already reached by the running total adds nothing.
				// For example, with cumulativeUsage at 700 the first tier (bound 600) is passed
				// over and pricing starts in the second.
				if (cumulativeUsage >= Math.Max(tier.StartThreshold, tier.EndThreshold)) continue;

				// Worked case: cumulativeUsage 550 and usage 100 priced at Peak. The first tier
				// has 600 - 550 = 50 left, so 50 is charged at its Peak rate and the total moves
				// to 600. The remaining 50 falls in the second tier, whose bound is 1000, and ends
				// the loop with cumulativeUsage at 650.
				var availableInTier = Math.Max(tier.StartThreshold, tier.EndThreshold) - cumulativeUsage;
				var usageInTier = Math.Min(availableInTier, usage);

				if (usageInTier > 0) {
					totalCost += usageInTier * getPrice(tier);
					cumulativeUsage += usageInTier;
					usage -= usageInTier;
				}
				// Stops as soon as the block is fully priced, so higher tiers are not visited once
				// usage reaches 0.
				if (usage <= 0) break;
			}
			// This status write runs for every call, which is three times per file per day in the
			// chart loop.
			statusLabel.Text = $"Working...";
			statusStrip.Refresh();
			statusLabel.Text = "Cost calculation completed.";
			return totalCost;
		}
		/// <summary>
		/// Returns a dictionary that is never null. A missing worksheet or missing columns shows a
		/// message and returns it empty, and any exception is reported with the rows read so far
		/// kept.
		/// </summary>
		private Dictionary<DateTime, double> LoadExcelData(string filePath) {
			Dictionary<DateTime, double> loadedData = new Dictionary<DateTime, double>();

			try {
				using (ExcelPackage package = new ExcelPackage(new FileInfo(filePath))) {
					// Only the first worksheet is read; any other sheets in the workbook are
					// ignored.
					var worksheet = package.Workbook.Worksheets.FirstOrDefault();

					if (worksheet == null) {
						MessageBox.Show("Worksheet not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return loadedData;
					}

					// The header row is fixed at 7, so both column titles must sit on that row and
					// data is read from row 8 down.
					int headerRow = 7;
					int dateColumn = GetColumnByName(worksheet, "DATE", headerRow);
					int usageColumn = GetColumnByName(worksheet, "USAGE (kWh)", headerRow);

					if (dateColumn == -1 || usageColumn == -1) {
						MessageBox.Show("Required columns not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return loadedData;
					}

					int startRow = headerRow + 1;
					// The loop has no end bound; it stops at the first row where both the date and
					// usage cells are blank or whitespace. A row with only one blank cell, or with
					// text that does not parse, is skipped and reading continues.
					for (int row = startRow; ; row++) {
						string dateText = worksheet.Cells[row, dateColumn].Text;
						string usageText = worksheet.Cells[row, usageColumn].Text;

						if (string.IsNullOrWhiteSpace(dateText) && string.IsNullOrWhiteSpace(usageText))
							break;

						// Both values parse with the current culture, so date order and decimal
						// separators in the cell text must match the machine's regional settings.
						if (DateTime.TryParse(dateText, out DateTime rawDate) &&
							double.TryParse(usageText, out double usage)) {
							// Only identical timestamps are merged here. Readings at 08:00 and
							// 09:00 on the same day stay as two keys and are summed later by the
							// month-and-day queries.
							if (!loadedData.ContainsKey(rawDate)) loadedData[rawDate] = 0;
							loadedData[rawDate] += usage;
						}
					}
				}
			} catch (Exception ex) {
				// loadedData is declared outside the try, so after a failure part way through, the
				// rows read before it are still returned to the caller.
				MessageBox.Show("Failed to load Excel file:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// This status update is reached after a caught exception too, but not after the two
			// early returns inside the using block.
			statusLabel.Text = $"Working...";
			statusStrip.Refresh();
			statusLabel.Text = "Data loaded successfully.";
			return loadedData;
		}




		/// <summary>
		/// Scans the header row from column 1 to the sheet's last used column and returns the first
		/// cell whose trimmed text matches, ignoring case, or -1. For example "  usage (kwh) "
		/// matches "USAGE (kWh)".
		/// </summary>
		private int GetColumnByName(ExcelWorksheet worksheet, string headerName, int headerRow) {
			for (int col = 1; col <= worksheet.Dimension.End.Column; col++) {
				string cellValue = worksheet.Cells[headerRow, col].Text?.Trim();
				if (string.Equals(cellValue, headerName, StringComparison.OrdinalIgnoreCase))
					return col;
			}
			return -1;
		}




		/// <summary>
		/// Groups readings by calendar date with the time dropped and scans every row up to the
		/// sheet's last used row, so blank rows do not stop it. For example, rows for one date at
		/// 08:00 with 3.5 and at 14:00 with 2 give one entry of 5.5.
		/// </summary>
		private Dictionary<DateTime, double> GetDailyTotals(ExcelWorksheet worksheet, int dateCol, int usageCol, int startRow) {
			var dailyTotals = new Dictionary<DateTime, double>();
			double total = 0;
			for (int endRow = worksheet.Dimension.End.Row, row = startRow; row <= endRow; row++) {
				var cellDate = worksheet.Cells[row, dateCol].Text;
				var cellUsage = worksheet.Cells[row, usageCol].Text;

				if (DateTime.TryParse(cellDate, out DateTime rawDate) &&
					double.TryParse(cellUsage, out double usage)) {
					total += usage;
				}
			}

			for (int row = startRow; row <= worksheet.Dimension.End.Row; row++) {
				var cellDate = worksheet.Cells[row, dateCol].Text;
				var cellUsage = worksheet.Cells[row, usageCol].Text;
				if (DateTime.TryParse(cellDate, out DateTime rawDate) &&
					double.TryParse(cellUsage, out double usage)) {
					var usageDate = rawDate.Date;
					if (!dailyTotals.ContainsKey(usageDate)) dailyTotals[usageDate] = 0;
					dailyTotals[usageDate] += usage;
				}
			}

			return dailyTotals;
		}
		/// <summary>
		/// Divides usage by fixed hour shares of 4, 14 and 6 out of 24. For example, 48 kWh gives 8
		/// peak, 28 off-peak and 12 super off-peak; 0 gives three zeros. The three parts always add
		/// back to the input, apart from floating-point rounding.
		/// </summary>
		private (double Peak, double OffPeak, double SuperOffPeak) SplitUsage(double totalUsage) {
			double peakHours = 4;
			double offPeakHours = 14;
			double superOffPeakHours = 6;
			double totalHours = peakHours + offPeakHours + superOffPeakHours;

			double peak = totalUsage * peakHours / totalHours;
			double offPeak = totalUsage * offPeakHours / totalHours;
			double superOffPeak = totalUsage * superOffPeakHours / totalHours;

			statusLabel.Text = $"Working...";
			statusStrip.Refresh();
			return (peak, offPeak, superOffPeak);
		}

		/// <summary>
		/// Spreads one day's usage across tiers by each tier's width (End minus Start), pricing
		/// every tier's share with the same peak/off-peak/super off-peak mix. With the first table,
		/// 800 kWh uses 600 then 200, proportions 0.75 and 0.25. Mixed rate per day is 133.33×0.13
		/// + 466.67×0.12 + 200×0.11 ≈ 95.33, so the cost is about 71.50 + 23.83 = 95.33.
		/// </summary>
		private double CalculateCost(double dailyUsage, List<TierPricing> tiers) {
			double remainingUsage = dailyUsage;
			double totalCost = 0;

			double totalRate = 24; // total hours in a day (6+14+4)
			double peakUsage = dailyUsage * (4 / totalRate);
			double offPeakUsage = dailyUsage * (14 / totalRate);
			double superOffPeakUsage = dailyUsage * (6 / totalRate);

			foreach (var tier in tiers) {
				double rangeInTier = tier.EndThreshold - tier.StartThreshold;

				// Zero usage breaks here before the division by dailyUsage on the first pass, so
				// it returns 0.
				if (remainingUsage <= 0)
					break;

				double applicableUsage = Math.Min(remainingUsage, rangeInTier);

				double proportion = applicableUsage / dailyUsage;

				totalCost += (peakUsage * proportion * tier.Peak)
						  + (offPeakUsage * proportion * tier.OffPeak)
						  + (superOffPeakUsage * proportion * tier.SuperOffPeak);

				remainingUsage -= applicableUsage;
			}
			statusLabel.Text = $"Working...";
			statusStrip.Refresh();
			statusLabel.Text = "Cost calculation completed.";
			return totalCost;
		}

		//generating the charts
		private void UpdateChartAndGrid() {

			// Rebuilds both charts, the grid and data1/data2 from dataFile1 and dataFile2 on every
			// call. Clearing first keeps a rerun after either file changes from stacking duplicate
			// areas and series.
			chart1.Series.Clear();
			chart1.ChartAreas.Clear();
			chart1.Titles.Clear();
			chart2.Series.Clear();
			chart2.ChartAreas.Clear();
			chart1.Titles.Add("Power Usage & Cost Comparison");

			// The usage area holds the daily bars; the second chart gets its own area for the
			// running totals.
			var usageArea = new ChartArea("UsageArea");
			usageArea.Position.Width = 100f;
			usageArea.InnerPlotPosition = new ElementPosition(40f, 40f, 85f, 85f);
			usageArea.Position.Height = 100f;
			usageArea.AxisX.LabelStyle.Angle = -45;
			usageArea.AxisX.Interval = 1;
			usageArea.AxisX.Title = "Date (MM-DD)";
			usageArea.AxisY.Title = "kWh Used";
			usageArea.BorderColor = Color.Black;
			usageArea.BorderDashStyle = ChartDashStyle.Solid;
			usageArea.BorderWidth = 1;
			chart1.ChartAreas.Add(usageArea);

			Series usageSeries1 = new Series("File 1 Usage")
			{
				ChartType = SeriesChartType.Column,
				Color = Color.Blue,
				ChartArea = "UsageArea",
				BorderWidth = 3,
				BorderColor = Color.Black,
				IsVisibleInLegend = false
			};
			Series usageSeries2 = new Series("File 2 Usage")
			{
				ChartType = SeriesChartType.Column,
				Color = Color.Red,
				ChartArea = "UsageArea",
				BorderWidth = 3,
				BorderColor = Color.Black,
				IsVisibleInLegend = false
			};

			// These three bands are added to the usage area's Y axis but are replaced near the
			// end, when AddTieredStripLines clears that axis and adds its own 600/1000 bands.
			var tier1 = new StripLine
			{
				IntervalOffset = 0,
				StripWidth = 500,
				BackColor = Color.Purple,
				Text = "Tier 1",
				TextAlignment = StringAlignment.Near,
				Interval = 0
			};

			var tier2 = new StripLine
			{
				IntervalOffset = 500,
				StripWidth = 400,
				BackColor = Color.MediumPurple,
				Text = "Tier 2",
				TextAlignment = StringAlignment.Near,
				Interval = 0
			};

			var tier3 = new StripLine
			{
				IntervalOffset = 900,
				StripWidth = 1000,
				BackColor = Color.Orange,
				Text = "Tier 3",
				TextAlignment = StringAlignment.Near,
				Interval = 0
			};
			// This series gets no points. It still becomes chart1's Series[0], whose X value type
			// is set to String further down.
			chart1.Series.Add(usageSeries1);
			usageArea.AxisY.StripLines.Add(tier1);
			usageArea.AxisY.StripLines.Add(tier2);
			usageArea.AxisY.StripLines.Add(tier3);

			// Dates from both files are reduced to month and day in one leap year, so 29 February
			// survives. The same day from two different years, or several readings in one day,
			// become one entry, sorted through the year.
			List<DateTime> commonDates = dataFile1.Keys
				.Concat(dataFile2.Keys)
				.Select(d => d.Date)
				.Select(d => new DateTime(2000, d.Month, d.Day))
				.Distinct()
				.OrderBy(d => d)
				.ToList();

			// The column order here is relied on by the export, which copies cells by position;
			// the summary and search find columns by these header names.
			DataTable table = new DataTable();
			table.Columns.Add("DATE", typeof(string));
			table.Columns.Add("File1 Usage (kWh)", typeof(double));
			table.Columns.Add("File1 Peak Usage (kWh)", typeof(double));
			table.Columns.Add("File1 Off-Peak Usage (kWh)", typeof(double));
			table.Columns.Add("File1 Super Off-Peak Usage (kWh)", typeof(double));
			table.Columns.Add("File1 Cost ($)", typeof(double));
			table.Columns.Add("File2 Usage (kWh)", typeof(double));
			table.Columns.Add("File2 Peak Usage (kWh)", typeof(double));
			table.Columns.Add("File2 Off-Peak Usage (kWh)", typeof(double));
			table.Columns.Add("File2 Super Off-Peak Usage (kWh)", typeof(double));
			table.Columns.Add("File2 Cost ($)", typeof(double));
			table.Columns.Add("Usage Difference (kWh)", typeof(double));
			table.Columns.Add("Cost Difference ($)", typeof(double));
			// The bars are transparent as a series because each point sets its own tier color
			// below.
			Series barSeries1 = new Series("File1 Total Usage") { ChartType = SeriesChartType.Column, Color = Color.Transparent, XValueType = ChartValueType.DateTime };
			Series barSeries2 = new Series("File2 Total Usage") { ChartType = SeriesChartType.Column, Color = Color.Transparent, XValueType = ChartValueType.DateTime };
			data1.Clear();
			data2.Clear();

			// The running totals are not reset between dates. Each day is priced from where the
			// previous days left off, so the tier a day falls in depends on all earlier days in
			// sorted order.
			double cumulativeFile1 = 0;
			double cumulativeFile2 = 0;

			ChartArea CumulativeArea = new ChartArea("CumulativeArea");
			CumulativeArea.Position = new ElementPosition(0f, 50f, 100f, 50f);
			CumulativeArea.InnerPlotPosition = new ElementPosition(10f, 10f, 85f, 85f);
			CumulativeArea.Position.Height = 100f;
			CumulativeArea.AxisX.LabelStyle.Angle = -45;
			CumulativeArea.AxisX.Interval = 1;
			CumulativeArea.AxisX.Title = "Date (MM-DD)";
			CumulativeArea.AxisY.Title = "Cumulative Usage (kWh)";
			CumulativeArea.AxisX.IsMarginVisible = true;
			CumulativeArea.BorderColor = Color.Red;
			CumulativeArea.BorderDashStyle = ChartDashStyle.Solid;
			CumulativeArea.BorderWidth = 1;
			chart2.ChartAreas.Add(CumulativeArea);
			// Recomputes automatic axis values after the area is replaced, so the new data's range
			// is not capped by a previous run's scale.
			chart2.ResetAutoValues();
			Series series1 = new Series("Cumulative File 1")
			{
				ChartType = SeriesChartType.Line,
				Color = Color.Blue,
				BorderWidth = 2,
				XValueType = ChartValueType.String,
				ChartArea = "CumulativeArea"
			};

			Series series2 = new Series("Cumulative File 2")
			{
				ChartType = SeriesChartType.Line,
				Color = Color.DarkRed,
				BorderWidth = 2,
				XValueType = ChartValueType.String,
				ChartArea = "CumulativeArea"
			};
			foreach (DateTime safeDate in commonDates) {

				// This sums every entry matching the month and day, so several timestamps on one
				// day, or the same day in two years, all count. A date missing from a file gives 0.
				double file1Total = dataFile1.Where(kvp => kvp.Key.Month == safeDate.Month && kvp.Key.Day == safeDate.Day)
											 .Sum(kvp => kvp.Value);

				double file2Total = dataFile2.Where(kvp => kvp.Key.Month == safeDate.Month && kvp.Key.Day == safeDate.Day)
											 .Sum(kvp => kvp.Value);


				// Each file's day total is split into the three time bands before pricing.
				var split1 = SplitUsage(file1Total);
				var split2 = SplitUsage(file2Total);

				// The bands are priced peak first, so peak usage fills the lower tiers before the
				// others. Example: cumulative 500 and a 150 kWh day split 25/87.5/37.5. Peak 25
				// stays in tier one (525), off-peak puts 75 in tier one and 12.5 in tier two
				// (612.5), and super off-peak adds 37.5 in tier two, ending at 650.
				double cost1 = CalculateCostByTiers(split1.Peak, ref cumulativeFile1, tier => tier.Peak)
							 + CalculateCostByTiers(split1.OffPeak, ref cumulativeFile1, tier => tier.OffPeak)
							 + CalculateCostByTiers(split1.SuperOffPeak, ref cumulativeFile1, tier => tier.SuperOffPeak);

				double cost2 = CalculateCostByTiers(split2.Peak, ref cumulativeFile2, tier => tier.Peak)
							 + CalculateCostByTiers(split2.OffPeak, ref cumulativeFile2, tier => tier.OffPeak)
							 + CalculateCostByTiers(split2.SuperOffPeak, ref cumulativeFile2, tier => tier.SuperOffPeak);
				// Both maps get the same key on each pass, so after the loop their key sets are
				// identical.
				data1[safeDate] = (file1Total, cost1);
				data2[safeDate] = (file2Total, cost2);
				// Add to DataTable
				table.Rows.Add(safeDate.ToString("MM-dd"), file1Total, split1.Peak, split1.OffPeak, split1.SuperOffPeak, cost1, file2Total, split2.Peak, split2.OffPeak, split2.SuperOffPeak, cost2, file2Total - file1Total, cost2 - cost1);

				// The bar color reflects the running total after this day is added: a day taking
				// the total from 590 to 610 is colored as tier two.
				var point1 = new DataPoint
				{
					AxisLabel = safeDate.ToString("MM-dd"),
					YValues = new double[] { file1Total },
					Color = GetDailyColorByCumulative(cumulativeFile1)
				};
				barSeries1.Points.Add(point1);

				var point2 = new DataPoint
				{
					AxisLabel = safeDate.ToString("MM-dd"),
					YValues = new double[] { file2Total },
					Color = GetDailyColorByCumulative(cumulativeFile2)
				};
				barSeries2.Points.Add(point2);
				// The second chart plots the running totals, one line per file, labelled by MM-dd.
				series1.Points.AddXY(safeDate.ToString("MM-dd"), cumulativeFile1);
				series2.Points.AddXY(safeDate.ToString("MM-dd"), cumulativeFile2);

			}
			// Binding the DataTable creates grid columns named after its columns, which the
			// lookups by name elsewhere depend on.
			dataGridView1.DataSource = table;
			chart2.Series.Add(series1);
			chart2.Series.Add(series2);
			chart1.Legends.Clear();
			var tierLegend = new Legend("TierLegend")
			{
				Docking = Docking.Bottom,
				Alignment = StringAlignment.Center,
				Font = new Font("Segoe UI", 9F, FontStyle.Bold),
				IsDockedInsideChartArea = false,
				BorderColor = Color.Black,
				BorderWidth = 1,
				BorderDashStyle = ChartDashStyle.Solid
			};
			chart1.Legends.Add(tierLegend);
			// These entries show only in the legend, through disabled series; their colors match
			// GetDailyColorByCumulative, which decides the bar colors.
			AddSeriesToLegend("Tier 1 (0 – 600 kWh)", Color.Green);
			AddSeriesToLegend("Tier 2 (601 – 1000 kWh)", Color.MediumPurple);
			AddSeriesToLegend("Tier 3 (1001+ kWh)", Color.DarkBlue);
			// usageArea was added above, so the count is 1 here and this block always runs.
			if (chart1.ChartAreas.Count > 0) {
				var area = chart1.ChartAreas[0];
				area.Position.Height = 100f;
				area.Position.Width = 100f;
				chart1.Series[0].XValueType = ChartValueType.String;
				area.AxisX.Title = "Date (MM-DD)";
				area.AxisX.LabelStyle.Format = "";
				area.AxisX.Interval = 1;
				area.AxisX.LabelStyle.Angle = -45;
				area.AxisY.Title = "Usage (kWh)";
				area.AxisY.MajorGrid.LineColor = Color.LightGray;

				// The bars are added after the empty series and the legend-only series, so their
				// order in chart1.Series follows that.
				chart1.Series.Add(barSeries1);  // add bar chart
				chart1.Series.Add(barSeries2);

				area.InnerPlotPosition = new ElementPosition(15f, 10f, 75f, 80f);

				chart2.ChartAreas[0].InnerPlotPosition = new ElementPosition(15f, 10f, 75f, 80f);

				// Replaces every strip line on the usage area's Y axis, including the three bands
				// added earlier in this method.
				AddTieredStripLines(chart1);

			}

		}
		/// <summary>
		/// Maps a running total to a tier color with both bounds inclusive: 600 is still green,
		/// 600.01 through 1000 is purple, above 1000 is dark blue.
		/// </summary>
		internal static Color GetDailyColorByCumulative(double cumulativeUsage) {
			// Based on Tier 1 and Tier 2 thresholds
			if (cumulativeUsage <= 600) {
				return Color.Green;
			} else if (cumulativeUsage <= 1000) {
				return Color.MediumPurple;
			} else {
				return Color.DarkBlue;
			}
		}
		/// <summary>
		/// Adds a disabled column series so the label and color appear in chart1's legend without
		/// plotting anything.
		/// </summary>
		private void AddSeriesToLegend(string label, Color color) {
			var series = new Series() {
				Name = label,
				Color = color,
				IsVisibleInLegend = true,
				LegendText = label,
				ChartType = SeriesChartType.Column,
				BorderWidth = 1,
				BorderColor = Color.Black,
				Enabled = false
			};
			chart1.Series.Add(series);
		}
		/// <summary>
		/// Works on the chart's first area only, and indexing it needs at least one area to exist.
		/// The bands are drawn with alpha 40 so the bars stay visible: 0–600, 600–1000, and
		/// 1000–6000.
		/// </summary>
		internal static void AddTieredStripLines(Chart chart) {
			var area = chart.ChartAreas[0];
			area.AxisY.StripLines.Clear();

			// Tier 1: 0 – 600 kWh
			var tier1 = new StripLine {
				IntervalOffset = 0,
				StripWidth = 600,
				BackColor = Color.FromArgb(40, Color.Green)
			};
			area.AxisY.StripLines.Add(tier1);

			// Tier 2: 601 – 1000 kWh
			var tier2 = new StripLine {
				IntervalOffset = 600,
				StripWidth = 400,
				BackColor = Color.FromArgb(40, Color.MediumPurple)
			};
			area.AxisY.StripLines.Add(tier2);

			// Tier 3: 1001+ kWh
			var tier3 = new StripLine {
				IntervalOffset = 1000,
				StripWidth = 5000,
				BackColor = Color.FromArgb(40, Color.Orange)
			};
			area.AxisY.StripLines.Add(tier3);
		}

		/// <summary>
		/// The designer attaches two handlers to the Summary button, btnCompare_Click first and
		/// then this one, so a click runs PerformAnalysis and its message boxes before the summary
		/// appears.
		/// </summary>
		private void buttonSummary_Click(object sender, EventArgs e) {
			//setting up the summary
			ShowSummary();
		}
		/// <summary>
		/// Totals are rebuilt from the grid's visible rows rather than from the dictionaries, so
		/// they reflect the last chart rebuild.
		/// </summary>
		private void ShowSummary() {
			double totalUsage1 = 0, totalUsage2 = 0;
			double totalPeak1 = 0, totalPeak2 = 0;
			double totalOffPeak1 = 0, totalOffPeak2 = 0;
			double totalSuperOff1 = 0, totalSuperOff2 = 0;
			double totalCost1 = 0, totalCost2 = 0;

			foreach (DataGridViewRow row in dataGridView1.Rows) {
				if (row.IsNewRow) continue;

				// A cell that is empty or fails to parse adds 0 instead of stopping the totals.
				double.TryParse(row.Cells["File1 Usage (kWh)"].Value?.ToString(), out double usage1);
				double.TryParse(row.Cells["File1 Peak Usage (kWh)"].Value?.ToString(), out double peak1);
				double.TryParse(row.Cells["File1 Off-Peak Usage (kWh)"].Value?.ToString(), out double offPeak1);
				double.TryParse(row.Cells["File1 Super Off-Peak Usage (kWh)"].Value?.ToString(), out double superOff1);
				double.TryParse(row.Cells["File1 Cost ($)"].Value?.ToString(), out double cost1);

				double.TryParse(row.Cells["File2 Usage (kWh)"].Value?.ToString(), out double usage2);
				double.TryParse(row.Cells["File2 Peak Usage (kWh)"].Value?.ToString(), out double peak2);
				double.TryParse(row.Cells["File2 Off-Peak Usage (kWh)"].Value?.ToString(), out double offPeak2);
				double.TryParse(row.Cells["File2 Super Off-Peak Usage (kWh)"].Value?.ToString(), out double superOff2);
				double.TryParse(row.Cells["File2 Cost ($)"].Value?.ToString(), out double cost2);

				totalUsage1 += usage1;
				totalPeak1 += peak1;
				totalOffPeak1 += offPeak1;
				totalSuperOff1 += superOff1;
				totalCost1 += cost1;

				totalUsage2 += usage2;
				totalPeak2 += peak2;
				totalOffPeak2 += offPeak2;
				totalSuperOff2 += superOff2;
				totalCost2 += cost2;
			}

			// Labels are padded left to 20 characters and numbers right-aligned in 15, with costs
			// in the current culture's currency format; the text lines up only in a fixed-width
			// font.
			string summary = $"{"Category",-20}{"File1",-15}{"File2",-15}{"Difference",-15}\n" +
				$"{"".PadRight(60, '-')}\n" +
				$"{"Total Usage",-20}{totalUsage1,15:F2}{totalUsage2,15:F2}{(totalUsage2 - totalUsage1),15:F2}\n" +
				$"{"Peak Usage",-20}{totalPeak1,15:F2}{totalPeak2,15:F2}{(totalPeak2 - totalPeak1),15:F2}\n" +
				$"{"Off-Peak Usage",-20}{totalOffPeak1,15:F2}{totalOffPeak2,15:F2}{(totalOffPeak2 - totalOffPeak1),15:F2}\n" +
				$"{"Super Off-Peak",-20}{totalSuperOff1,15:F2}{totalSuperOff2,15:F2}{(totalSuperOff2 - totalSuperOff1),15:F2}\n" +
				$"{"Cost ($)",-20}{totalCost1,15:C2}{totalCost2,15:C2}{(totalCost2 - totalCost1),15:C2}\n";

			MessageBox.Show(summary, "Summary");
		}
		/// <summary>
		/// Requires both dictionaries to be non-empty, then rebuilds charts and grid, reporting any
		/// exception in a message box.
		/// </summary>
		private void btnLoadData_Click(object sender, EventArgs e) {
			if (dataFile1.Count == 0 || dataFile2.Count == 0) {
				MessageBox.Show("Please load both files before analyzing.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Show analysis in progress
			statusLabel.Text = "Analyzing data...";
			statusStrip.Refresh();

			try {
				UpdateChartAndGrid();
				statusLabel.Text = "Data loaded successfully.";
			} catch (Exception ex) {
				MessageBox.Show($"Error loading data: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				statusLabel.Text = "Data load failed.";
			}
		}
		/// <summary>
		/// Empties both raw dictionaries, unbinds the grid and removes chart series; chart areas,
		/// data1/data2 and the result texts are left as they were.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e) {
			dataFile1.Clear();
			dataFile2.Clear();
			dataGridView1.DataSource = null;
			chart1.Series.Clear();
			chart2.Series.Clear();

			statusLabel.Text = "Data cleared. Please load new files.";
		}

		/// <summary>
		/// Does the same as the clear handler and also empties the differences text box and both
		/// date text boxes.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e) {
			dataFile1.Clear();
			dataFile2.Clear();
			dataGridView1.DataSource = null;
			chart1.Series.Clear();
			chart2.Series.Clear();


			statusLabel.Text = "Ready. Please select files to analyze.";
			txtTierDifferences.Clear();
			textBoxStartDate.Clear();
			textBoxEndDate.Clear();
		}

		/// <summary>
		/// Writes the current grid to a new workbook: fixed headers in row 1, then one row per grid
		/// row from row 2.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e) {
			// Check if data is loaded for both files before exporting
			if (dataFile1.Count == 0 || dataFile2.Count == 0) {
				MessageBox.Show("Please load both files before exporting.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Show a save file dialog
			using (SaveFileDialog saveFileDialog = new SaveFileDialog()) {
				saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx"; // Only allow Excel files to be saved
				saveFileDialog.FileName = "ComparisonResults.xlsx"; // Default file name

				// Check if the user selected a file
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
					return;

				try {
					using (ExcelPackage package = new ExcelPackage()) {
						var worksheet = package.Workbook.Worksheets.Add("Comparison Results");

						// Set the headers
						worksheet.Cells[1, 1].Value = "Date";
						worksheet.Cells[1, 2].Value = "File 1 Usage (kWh)";
						worksheet.Cells[1, 3].Value = "File 1 Peak Usage (kWh)";
						worksheet.Cells[1, 4].Value = "File 1 Off-Peak Usage (kWh)";
						worksheet.Cells[1, 5].Value = "File 1 Super Off-Peak Usage (kWh)";
						worksheet.Cells[1, 6].Value = "File 1 Cost ($)";
						worksheet.Cells[1, 7].Value = "File 2 Usage (kWh)";
						worksheet.Cells[1, 8].Value = "File 2 Peak Usage (kWh)";
						worksheet.Cells[1, 9].Value = "File 2 Off-Peak Usage (kWh)";
						worksheet.Cells[1, 10].Value = "File 2 Super Off-Peak Usage (kWh)";
						worksheet.Cells[1, 11].Value = "File 2 Cost ($)";
						worksheet.Cells[1, 12].Value = "Usage Difference (kWh)";
						worksheet.Cells[1, 13].Value = "Cost Difference ($)";

						// Add the data
						int rowIndex = 2;
						// Cells are copied by position, so the thirteen headers above line up only
						// while the DataTable keeps its column order.
						foreach (DataGridViewRow row in dataGridView1.Rows) {
							if (row.IsNewRow) continue;
							for (int i = 0; i < row.Cells.Count; i++) {
								worksheet.Cells[rowIndex, i + 1].Value = row.Cells[i].Value;
							}
							rowIndex++;
						}

						// Auto-fit columns
						worksheet.Cells.AutoFitColumns();

						// Save the file
						try {
							package.SaveAs(new FileInfo(saveFileDialog.FileName));
							MessageBox.Show("Data exported successfully.", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
						} catch (Exception ex) {
							MessageBox.Show("Failed to save file: " + ex.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				} catch (Exception ex) {
					MessageBox.Show("Failed to export data: " + ex.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void textBox1_TextChanged(object sender, EventArgs e) {

		}

		/// <summary>
		/// Fills tiers by width (End minus Start) in list order. With the first table, 800 kWh
		/// gives Tier1 600, Tier2 200, Tier3 0; zero usage leaves all three at 0.
		/// </summary>
		private Dictionary<string, double> SplitDailyUsageIntoTiers(double usage) {
			Dictionary<string, double> tierUsages = new Dictionary<string, double> {
				{ "Tier1", 0 },
				{ "Tier2", 0 },
				{ "Tier3", 0 }
			};

			double remainingUsage = usage;
			for (int i = 0; i < currentTiers.Count; i++) {
				var tier = currentTiers[i];
				double range = tier.EndThreshold - tier.StartThreshold;
				double allocated = Math.Min(remainingUsage, range);
				// Keys follow the list index, so a fourth tier in the table would add a "Tier4"
				// key.
				tierUsages["Tier" + (i + 1)] = allocated;
				remainingUsage -= allocated;
				if (remainingUsage <= 0) break;
			}

			return tierUsages;
		}

		/// <summary>
		/// Prices each tier's usage at the plain average of its three rates. With the first table,
		/// Tier1's average is (0.13 + 0.12 + 0.11) / 3 = 0.12, so 600 kWh costs 72; a missing key
		/// counts as 0 usage.
		/// </summary>
		private Dictionary<string, double> CalculateTierCosts(Dictionary<string, double> tierUsages) {
			Dictionary<string, double> tierCosts = new Dictionary<string, double>();

			for (int i = 0; i < currentTiers.Count; i++) {
				var tier = currentTiers[i];
				string tierKey = "Tier" + (i + 1);
				double usage = tierUsages.ContainsKey(tierKey) ? tierUsages[tierKey] : 0;

				double avgRate = (tier.Peak + tier.OffPeak + tier.SuperOffPeak) / 3.0;
				tierCosts[tierKey] = usage * avgRate;
			}

			return tierCosts;
		}

		/// <summary>
		/// Builds dates from the selected rows' "MM-dd" date cells. ParseExact throws on any text
		/// in another form, and an empty selection leaves the differences text box unchanged.
		/// </summary>
		private void dateTimePicker1_ValueChanged(object sender, EventArgs e) {
			List<DateTime> selectedDates = dataGridView1.SelectedRows
	.Cast<DataGridViewRow>()
	.Select(r => DateTime.ParseExact("2000-" + r.Cells["Date"].Value, "yyyy-MM-dd", null))
	.ToList();

			ShowTierDifferencesForDates(selectedDates);
		}

		/// <summary>
		/// Only null references stop this; empty dictionaries pass and PerformAnalysis then reports
		/// no matching dates.
		/// </summary>
		private void btnCompare_Click(object sender, EventArgs e) {
			if (dataFile1 == null || dataFile2 == null) {
				MessageBox.Show("Please load both files before comparing.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				statusLabel.Text = "Both files must be loaded.";
				return;
			}

			statusLabel.Text = "Analyzing data...";
			statusStrip.Refresh();

			try {
				PerformAnalysis();
				statusLabel.Text = "Analysis complete.";
			} catch (Exception ex) {
				MessageBox.Show($"Error during analysis: {ex.Message}", "Analysis Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				statusLabel.Text = "Analysis failed.";
			}
		}

		/// <summary>
		/// Writes one block per date comparing both files' usage and cost, or a missing-data line
		/// when either file lacks that day.
		/// </summary>
		private void ShowTierDifferencesForDates(List<DateTime> selectedDates) {
			var sb = new StringBuilder();

			foreach (var date in selectedDates) {
				// Entries are matched on the month and day, as the grid's dates carry no year. All
				// timestamps on that day are summed.
				var file1Entries = dataFile1.Where(entry => entry.Key.Month == date.Month && entry.Key.Day == date.Day);
				var file2Entries = dataFile2.Where(entry => entry.Key.Month == date.Month && entry.Key.Day == date.Day);

				if (file1Entries.Any() && file2Entries.Any()) {
					double file1Usage = file1Entries.Sum(entry => entry.Value);
					double file2Usage = file2Entries.Sum(entry => entry.Value);

					// The running totals start at 0 for each date, so every day is priced as if it
					// were the only day. This can give lower tiers and different costs than the
					// grid, which carries totals across days.
					double cumulativeFile1 = 0, cumulativeFile2 = 0;

					// Cost for File 1
					var split1 = SplitUsage(file1Usage);
					double cost1 = CalculateCostByTiers(split1.Peak, ref cumulativeFile1, tier => tier.Peak)
								 + CalculateCostByTiers(split1.OffPeak, ref cumulativeFile1, tier => tier.OffPeak)
								 + CalculateCostByTiers(split1.SuperOffPeak, ref cumulativeFile1, tier => tier.SuperOffPeak);

					// Cost for File 2
					var split2 = SplitUsage(file2Usage);
					double cost2 = CalculateCostByTiers(split2.Peak, ref cumulativeFile2, tier => tier.Peak)
								 + CalculateCostByTiers(split2.OffPeak, ref cumulativeFile2, tier => tier.OffPeak)
								 + CalculateCostByTiers(split2.SuperOffPeak, ref cumulativeFile2, tier => tier.SuperOffPeak);

					sb.AppendLine($"Date: {date:MM-dd}");
					sb.AppendLine($"  File 1: {file1Usage:F2} kWh = ${cost1:F2}");
					sb.AppendLine($"  File 2: {file2Usage:F2} kWh = ${cost2:F2}");
					sb.AppendLine($"  Δ Usage: {file2Usage - file1Usage:F2} kWh");
					sb.AppendLine($"  Δ Cost: ${cost2 - cost1:F2}");
					sb.AppendLine();
				} else {
					sb.AppendLine($"Date: {date:MM-dd} — data missing from one or both files.");
				}

				// The text box is rewritten on each pass and ends with all dates. With no dates it
				// is never written, so the old text stays.
				txtTierDifferences.Text = sb.ToString();
			}

		}

		/// <summary>
		/// Text boxes take "MM-dd", for example "06-15", prefixed with the normalization year to
		/// parse. Invalid input or an end before the start stops here, before RunSearch is reached.
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e) {
			// Retrieve dates
			if (!DateTime.TryParseExact("2000-" + textBoxStartDate.Text.Trim(), "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var start) ||
				!DateTime.TryParseExact("2000-" + textBoxEndDate.Text.Trim(), "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var end)) {
				MessageBox.Show("Please enter dates in MM-dd format.");
				return;
			}

			start = new DateTime(2000, start.Month, start.Day);
			end = new DateTime(2000, end.Month, end.Day);

			if (end < start) {
				MessageBox.Show("End date must be after start date.");
				return;
			}

			// Find column indexes
			int dateColumnIndex = -1;
			int usageColumnIndex = -1;
			int costColumnIndex = -1;

			foreach (DataGridViewColumn column in dataGridView1.Columns) {
				if (column.HeaderText.Equals("DATE", StringComparison.OrdinalIgnoreCase))
					dateColumnIndex = column.Index;
				else if (column.HeaderText.Equals("Usage Difference (kWh)", StringComparison.OrdinalIgnoreCase))
					usageColumnIndex = column.Index;
				else if (column.HeaderText.Equals("Cost Difference ($)", StringComparison.OrdinalIgnoreCase))
					costColumnIndex = column.Index;
			}

			if (dateColumnIndex == -1 || usageColumnIndex == -1 || costColumnIndex == -1) {
				MessageBox.Show("Missing one or more required columns: Date, Usage Δ, Cost Δ");
				return;
			}

			// Initialize totals
			double totalUsage = 0;
			double totalCost = 0;
			int MatchingDays = 0;


			// RunSearch repeats the same parsing, selection and totals and shows its own message.
			// This method then clears the selection and does it again, so the label's final text
			// comes from the loop below.
			RunSearch();
			dataGridView1.ClearSelection();

			for (int i = 0; i < dataGridView1.Rows.Count; i++) {
				var row = dataGridView1.Rows[i];
				if (row.IsNewRow) continue;

				var dateValue = row.Cells[dateColumnIndex].Value?.ToString();
				if (dateValue == null) continue;

				// The grid stores dates as "MM-dd" strings, so they are parsed back in the same
				// format, in leap year 2000 so that 29 February parses. Both bounds of the range are
				// inclusive.
				if (DateTime.TryParseExact("2000-" + dateValue, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out DateTime parsedDate)) {
					parsedDate = new DateTime(2000, parsedDate.Month, parsedDate.Day);

					// Example: start 06-15 and end 06-17 match rows 06-15, 06-16 and 06-17, giving
					// three matching days.
					if (parsedDate >= start && parsedDate <= end) {
						// Sum values if in range
						if (double.TryParse(row.Cells[usageColumnIndex].Value?.ToString(), out double usageDiff))
							totalUsage += usageDiff;

						if (double.TryParse(row.Cells[costColumnIndex].Value?.ToString(), out double costDiff))
							totalCost += costDiff;

						// Highlight matching rows
						row.Selected = true;
						MatchingDays++;
					}
				}
			}
			// Shown on every run that gets this far, including when nothing matched.
			MessageBox.Show("Calculation triggered");
			if (MatchingDays > 0) {
				labelResult.Text = $"Total Usage Difference: {totalUsage:F2} kWh\n" +
								   $"Total Cost Difference: ${totalCost:F2}\n" +
								   $"Matching Days: {MatchingDays}";
			} else {
				labelResult.Text = "No matching dates found.";
			}
		}

		/// <summary>
		/// Checks both files and sets status text; no analysis runs inside the try.
		/// </summary>
		private void btnCompare_Click2(object sender, EventArgs e) {
			if (dataFile1 == null || dataFile2 == null) {
				MessageBox.Show("Please load both files before comparing.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				statusLabel.Text = "Both files must be loaded.";
				return;
			}

			statusLabel.Text = "Analyzing data...";
			statusStrip.Refresh();

			try {
				statusLabel.Text = "Analysis complete.";
			} catch (Exception ex) {
				MessageBox.Show($"Error during analysis: {ex.Message}", "Analysis Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				statusLabel.Text = "Analysis failed.";
			}
		}

		/// <summary>
		/// Sums the usage and cost difference columns over grid rows whose date falls in the text
		/// boxes' range, selects those rows and writes the totals to the result label.
		/// </summary>
		private void RunSearch() {
			// Retrieve dates
			if (!DateTime.TryParseExact("2000-" + textBoxStartDate.Text.Trim(), "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var start) ||
				!DateTime.TryParseExact("2000-" + textBoxEndDate.Text.Trim(), "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var end)) {
				MessageBox.Show("Please enter dates in MM-dd format.");
				return;
			}

			start = new DateTime(2000, start.Month, start.Day);
			end = new DateTime(2000, end.Month, end.Day);

			if (end < start) {
				MessageBox.Show("End date must be after start date.");
				return;
			}

			// Find column indexes
			int dateColumnIndex = -1;
			int usageColumnIndex = -1;
			int costColumnIndex = -1;


			foreach (DataGridViewColumn column in dataGridView1.Columns) {
				if (column.HeaderText.Equals("DATE", StringComparison.OrdinalIgnoreCase))
					dateColumnIndex = column.Index;
				else if (column.HeaderText.Equals("Usage Difference (kWh)", StringComparison.OrdinalIgnoreCase))
					usageColumnIndex = column.Index;
				else if (column.HeaderText.Equals("Cost Difference ($)", StringComparison.OrdinalIgnoreCase))
					costColumnIndex = column.Index;
			}

			if (dateColumnIndex == -1 || usageColumnIndex == -1 || costColumnIndex == -1) {
				MessageBox.Show("Missing one or more required columns: Date, Usage Δ, Cost Δ");
				return;
			}

			// Initialize totals
			double totalUsage = 0;
			double totalCost = 0;
			int matchingRows = 0;
			dataGridView1.ClearSelection();

			for (int i = 0; i < dataGridView1.Rows.Count; i++) {
				var row = dataGridView1.Rows[i];
				if (row.IsNewRow) continue;

				// A null cell makes the text "2000-", which fails to parse, so that row is
				// skipped.
				var dateValue = row.Cells[dateColumnIndex].Value?.ToString();

				if (DateTime.TryParseExact("2000-" + dateValue, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var rowDate)) {
					rowDate = new DateTime(2000, rowDate.Month, rowDate.Day);

					if (rowDate >= start && rowDate <= end) {
						// Sum values if in range
						if (double.TryParse(row.Cells[usageColumnIndex].Value?.ToString(), out var usageDiff))
							totalUsage += usageDiff;

						if (double.TryParse(row.Cells[costColumnIndex].Value?.ToString(), out var costDiff))
							totalCost += costDiff;

						// Highlight matching rows
						row.Selected = true;

						matchingRows++;
					}
				}
			}
			MessageBox.Show("Calculation triggered");
			labelResult.Text = (matchingRows > 0) ? $"Total Usage Difference: {totalUsage:F2} kWh\n" + $"Total Cost Difference: ${totalCost:F2}\n" + $"Matching Days: {matchingRows}" : "No matching dates found.";
		}

		/// <summary>
		/// Rebuilds data1 and data2 from the grid instead of from the raw files, keeping each
		/// file's usage and cost per normalized date.
		/// </summary>
		private void LoadData() {
			double usage1, cost1, usage2, cost2;
			data1 = new Dictionary<DateTime, (double Usage, double Cost)>();
			data2 = new Dictionary<DateTime, (double Usage, double Cost)>();

			foreach (DataGridViewRow row in dataGridView1.Rows) {
				if (row.IsNewRow) continue;
				// Reads the grid's date, usage and cost cells, and rows are kept only when all five
				// parse. The keys are replaced with new dictionaries rather than cleared.
				if (DateTime.TryParseExact("2000-" + row.Cells["Date"].Value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out DateTime dateKey) &&
					double.TryParse(row.Cells["File1 Usage (kWh)"].Value?.ToString(), out usage1) &&
					double.TryParse(row.Cells["File1 Cost ($)"].Value?.ToString(), out cost1) &&
					double.TryParse(row.Cells["File2 Usage (kWh)"].Value?.ToString(), out usage2) &&
					double.TryParse(row.Cells["File2 Cost ($)"].Value?.ToString(), out cost2)) {
					DateTime normalizedDate = new DateTime(2000, dateKey.Month, dateKey.Day);
					data1[normalizedDate] = (usage1, cost1);
					data2[normalizedDate] = (usage2, cost2);
				}
			}
			// Both maps receive the same key for each kept row, so the count shown equals the
			// number of rows that parsed.
			var normalizedKeys1 = data1.Keys.Select(d => new DateTime(2000, d.Month, d.Day)).ToList();
			var normalizedKeys2 = data2.Keys.Select(d => new DateTime(2000, d.Month, d.Day)).ToList();

			var commonKeys = normalizedKeys1.Intersect(normalizedKeys2).ToList();
			MessageBox.Show($"Common dates (normalized): {commonKeys.Count}");
		}

		private void buttonLoadData_Click(object sender, EventArgs e) {
			LoadData();
		}

		private void buttonAnalyze_Click(object sender, EventArgs e) {
			PerformAnalysis();
		}

		/// <summary>
		/// Any change to either picker recomputes the text report, including the programmatic
		/// changes made in Form1_Load.
		/// </summary>
		private void dateTimePickerStart_ValueChanged(object sender, EventArgs e) {
			FilterDataByDateRange();
		}
		private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e) {
			FilterDataByDateRange();
		}

		/// <summary>
		/// Runs the same picker-range report as the date handlers; the two handlers below call it
		/// after their message boxes.
		/// </summary>
		private void RunYourCalculation() {
			FilterDataByDateRange();
		}

		private void comboBoxSelection_SelectedIndexChanged(object sender, EventArgs e) {
			MessageBox.Show("Dropdown changed!");
			RunYourCalculation();
		}

		private void buttonCalculate_Click(object sender, EventArgs e) {
			MessageBox.Show("Button clicked!");
			RunYourCalculation();
		}
		/// <summary>
		/// Reports per-day usage and cost for both files over the pickers' inclusive month-and-day
		/// range, ignoring the pickers' years.
		/// </summary>
		private void FilterDataByDateRange() {
			DateTime start = new DateTime(2000, dateTimePickerStart.Value.Month, dateTimePickerStart.Value.Day);
			DateTime end = new DateTime(2000, dateTimePickerEnd.Value.Month, dateTimePickerEnd.Value.Day);

			// Because only month and day are compared, a range from December into January counts
			// as end before start and is rejected.
			if (end < start) {
				MessageBox.Show("End date must be after start date.");
				return;
			}
			//Aggregate by day (sum usage and cost)
			var dateRange = dataFile1.Keys
		.Concat(dataFile2.Keys)
		.Select(d => new DateTime(2000, d.Month, d.Day))
		.Where(d => d >= start && d <= end)
		.Distinct()
		.OrderBy(d => d)
		.ToList();
			StringBuilder sb = new StringBuilder();

			foreach (var date in dateRange) {
				var usage1 = dataFile1
					.Where(kvp => kvp.Key.Month == date.Month && kvp.Key.Day == date.Day)
					.Sum(kvp => kvp.Value);

				var usage2 = dataFile2
					.Where(kvp => kvp.Key.Month == date.Month && kvp.Key.Day == date.Day)
					.Sum(kvp => kvp.Value);


				// As in ShowTierDifferencesForDates, each day is priced from a zero total, so
				// tiers above the first are reached only by a single day over 600 kWh.
				double cumulativeFile1 = 0;
				double cumulativeFile2 = 0;

				var split1 = SplitUsage(usage1);
				double cost1 = CalculateCostByTiers(split1.Peak, ref cumulativeFile1, tier => tier.Peak)
							 + CalculateCostByTiers(split1.OffPeak, ref cumulativeFile1, tier => tier.OffPeak)
							 + CalculateCostByTiers(split1.SuperOffPeak, ref cumulativeFile1, tier => tier.SuperOffPeak);

				var split2 = SplitUsage(usage2);
				double cost2 = CalculateCostByTiers(split2.Peak, ref cumulativeFile2, tier => tier.Peak)
							 + CalculateCostByTiers(split2.OffPeak, ref cumulativeFile2, tier => tier.OffPeak)
							 + CalculateCostByTiers(split2.SuperOffPeak, ref cumulativeFile2, tier => tier.SuperOffPeak);

				sb.AppendLine($"Date: {date:MM-dd}");
				sb.AppendLine($"  File 1 Usage: {usage1:F2} kWh, Cost: ${cost1:F2}");
				sb.AppendLine($"  File 2 Usage: {usage2:F2} kWh, Cost: ${cost2:F2}");
				sb.AppendLine($"  Difference: {usage2 - usage1:F2} kWh, Cost Diff: ${cost2 - cost1:F2}");
				sb.AppendLine();
			}
			txtTierDifferences.Text = sb.ToString();
		}

		/// <summary>
		/// Sums File 2 minus File 1 usage and cost over dates present in both maps and writes the
		/// totals to the result label. Data must come from UpdateChartAndGrid or LoadData
		/// beforehand.
		/// </summary>
		private void PerformAnalysis() {

			if (data1 == null || data2 == null) {
				MessageBox.Show("Data is not initialized.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			double totalCostDelta = 0;
			double totalUsageDelta = 0;

			// Step 1: Find common dates
			List<DateTime> commonDates = data1.Keys.Intersect(data2.Keys).ToList();
			// Message boxes here and below block until dismissed, so one analysis can need up to
			// seven clicks.
			MessageBox.Show($"Number of common dates: {commonDates.Count}");

			if (commonDates.Count == 0) {
				MessageBox.Show("No matching dates found in both datasets.");
				return;
			}

			// Step 2: Calculate total cost and usage difference
			foreach (var date in commonDates) {
				var usage1 = data1[date].Usage;
				var cost1 = data1[date].Cost;
				var usage2 = data2[date].Usage;
				var cost2 = data2[date].Cost;

				double usageDiff = usage2 - usage1;
				double costDiff = cost2 - cost1;

				totalUsageDelta += usageDiff;
				totalCostDelta += costDiff;
			}

			// Debug loop (show a few pairs)
			foreach (var date in commonDates.Take(5)) {
				var usage1 = data1[date].Usage;
				var cost1 = data1[date].Cost;
				var usage2 = data2[date].Usage;
				var cost2 = data2[date].Cost;

				MessageBox.Show(
					$"Date: {date.ToShortDateString()}\n" +
					$"Data1 Usage: {usage1}, Cost: {cost1}\n" +
					$"Data2 Usage: {usage2}, Cost: {cost2}"
				);
			}

			// Step 3: Show the results
			labelResult.Text = $"Total Usage Delta: {totalUsageDelta:F2}\n" +
							   $"Total Cost Delta: {totalCostDelta:C2}";
		}

		private void button1_Click(object sender, EventArgs e) {

		}

		private void button1_Click_1(object sender, EventArgs e) {
			// The chart has no area, and there is nothing to chart, until a file is loaded.
			if (chart1.ChartAreas.Count == 0) return;
			// Clearing the series also drops the tier bars, legend entries and tier colors; the
			// strip lines stay because they belong to the axis, not a series.
			chart1.Series.Clear();
			chart1.ChartAreas[0].AxisX.LabelStyle.Angle = -45;
			chart1.ChartAreas[0].AxisX.Interval = 1;

			Series usageDiffSeries = new Series("Usage Difference");
			Series costDiffSeries = new Series("Cost Difference");

			usageDiffSeries.ChartType = SeriesChartType.Column;
			costDiffSeries.ChartType = SeriesChartType.Column;

			// data1 and data2 are both dictionaries with DateTime keys
			var commonDates = data1.Keys.Intersect(data2.Keys).OrderBy(d => d);

			foreach (var date in commonDates) {
				var (usage1, cost1) = data1[date];
				var (usage2, cost2) = data2[date];

				double usageDiff = usage2 - usage1;
				double costDiff = cost2 - cost1;

				usageDiffSeries.Points.AddXY(date, usageDiff);
				costDiffSeries.Points.AddXY(date, costDiff);
			}

			chart1.Series.Add(usageDiffSeries);
			chart1.Series.Add(costDiffSeries);
		}

		private TextBox GetTextBoxEndDate() {
			return textBoxEndDate;
		}

		/// <summary>
		/// Holds one tier's kWh bounds and its per-kWh price for each time band. An initializer
		/// that omits EndThreshold leaves it at 0, which CalculateCostByTiers handles by taking the
		/// larger threshold.
		/// </summary>
		private class TierPricing {
			public double StartThreshold { get; set; }
			public double EndThreshold { get; set; }
			public double Peak { get; set; }
			public double OffPeak { get; set; }
			public double SuperOffPeak { get; set; }
		}

		/// <summary>
		/// Converts implicitly to and from a five-item tuple. The object fields are copied through
		/// as they are. Positional order matters: the tuple conversions map Item1, Item3 and Item5
		/// to the three rates and pass the two object slots through unchanged.
		/// </summary>
		internal record struct NewStruct(double Peak, object Item2, double OffPeak, object Item4, double SuperOffPeak) {
			/// <summary>
			/// Yields the same positional order the constructor takes, so converting to the tuple
			/// and back gives an equal record.
			/// </summary>
			public static implicit operator (double, object, double, object, double)(NewStruct value) {
				return (value.Peak, value.Item2, value.OffPeak, value.Item4, value.SuperOffPeak);
			}

			public static implicit operator NewStruct((double, object, double, object, double) value) {
				return new NewStruct(value.Item1, value.Item2, value.Item3, value.Item4, value.Item5);
			}
		}

	}
}
