/*
 * Drives Form1 through reflection on its private fields and methods, then checks grid cells, chart
 * series, labels and message box text without any file dialog. Workbook writes a temporary xlsx,
 * LoadFile reads it into dataFile1 or dataFile2, deletes it and calls UpdateChartAndGrid, and
 * LoadedForm does this for both files. Any step that may open a modal message box runs inside
 * CloseMessageBoxes, so the box cannot block the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using Xunit;

namespace ExcelAnalyzer.Tests {
	public class FormTests {
		/// <summary>
		/// Static is included so the colour test can find GetDailyColorByCumulative, which it
		/// invokes with a null target.
		/// </summary>
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;

		/// <summary>
		/// SetCompatibleTextRenderingDefault throws once any window exists, so this must run before
		/// the first Form1; a static constructor runs once, before any test instance is made.
		/// </summary>
		static FormTests() {
			// Program.Main runs this before it creates the form.
			typeof(Form1).Assembly.GetType("ExcelAnalyzer.ApplicationConfiguration").GetMethod("Initialize").Invoke(null, null);
		}

		private static T Field<T>(Form1 form, string name) {
			// A wrong name makes GetField return null and this line throw NullReferenceException;
			// a wrong T throws InvalidCastException.
			return (T)typeof(Form1).GetField(name, Private).GetValue(form);
		}

		private static object Call(Form1 form, string name, params object[] args) {
			return typeof(Form1).GetMethod(name, Private).Invoke(form, args);
		}

		/// <summary>
		/// Runs the action while a timer closes each message box it opens, and returns their
		/// captions and texts.
		/// </summary>
		private static List<string> CloseMessageBoxes(Action action) {
			var shown = new List<string>();
			// A Windows Forms timer ticks on this thread's message loop, which a modal box keeps
			// pumping, so ticks run while action is blocked; disposing the timer after action
			// stops them.
			using (var timer = new Timer { Interval = 50 }) {
				timer.Tick += (sender, e) => {
					// Copied to a list first because closing a box removes it from OpenForms
					// during the loop; every open form that is not a Form1 is treated as a message
					// box.
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList()) {
						// Each entry is caption, colon, then msgbox_text, or nothing if the box
						// has no such field, so ": text" means an empty caption.
						shown.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", Private)?.GetValue(box));
						box.Close();
					}
				};
				timer.Start();
				action();
			}
			return shown;
		}

		/// <summary>
		/// Dates are written as text, not date cells; LoadedForm passes header row 7, and the last
		/// test passes 1 to make LoadExcelData fail.
		/// </summary>
		private static string Workbook(int headerRow, params (string Date, double Usage)[] rows) {
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
			using (var package = new ExcelPackage()) {
				var sheet = package.Workbook.Worksheets.Add("Usage");
				sheet.Cells[headerRow, 1].Value = "DATE";
				sheet.Cells[headerRow, 2].Value = "USAGE (kWh)";
				for (int i = 0; i < rows.Length; i++) {
					sheet.Cells[headerRow + 1 + i, 1].Value = rows[i].Date;
					sheet.Cells[headerRow + 1 + i, 2].Value = rows[i].Usage;
				}
				package.SaveAs(new FileInfo(path));
			}
			return path;
		}

		/// <summary>
		/// A shown form with both files loaded as btnSelectFile1_Click and btnSelectFile2_Click
		/// load them once the dialog returns a path. File 1 uses 1200 kWh on 06-15 in two readings
		/// and 240 on 06-16; file 2 uses 24 on 06-15 and 24 on 06-16, read in two years.
		/// </summary>
		private static Form1 LoadedForm() {
			var form = new Form1();
			form.Show();
			LoadFile(form, "dataFile1", Workbook(7, ("2025-06-15 08:00", 700), ("2025-06-15 20:00", 500), ("2025-06-16 12:00", 240)));
			LoadFile(form, "dataFile2", Workbook(7, ("2025-06-15 09:00", 24), ("2024-06-16 12:00", 12), ("2025-06-16 18:00", 12)));
			return form;
		}

		private static void LoadFile(Form1 form, string field, string path) {
			// LoadExcelData returns a Dictionary<DateTime, double> that goes straight into the
			// field; the file is deleted only after that read.
			typeof(Form1).GetField(field, Private).SetValue(form, Call(form, "LoadExcelData", path));
			File.Delete(path);
			Call(form, "UpdateChartAndGrid");
		}

		[Fact]
		public void StartLoadsTheTierKeyAndPlacesBothCharts() {
			using (var form = new Form1()) {
				form.Show();
				Assert.Contains("Tier 1 (0 – 600 kWh)", Field<Label>(form, "labelKey").Text);
				Assert.Contains("Tier 3 (1001+ kWh)", Field<Label>(form, "labelKey").Text);
				Assert.Same(Field<Panel>(form, "panel1"), Field<Chart>(form, "chart1").Parent);
				Assert.Same(Field<Panel>(form, "panel2"), Field<Chart>(form, "chart2").Parent);
				Assert.Equal("Form loaded. Please select files to analyze.", Field<ToolStripStatusLabel>(form, "statusLabel").Text);
			}
		}

		[Fact]
		public void LoadingTwoFilesFillsTheGridWithSummedDaysAndARunningTotalCountedOnce() {
			using (var form = LoadedForm()) {
				var rows = Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
				Assert.Equal(new[] { "06-15", "06-16" }, rows.Select(r => r.Cells["DATE"].Value));
				double Cell(int row, string column) => (double)rows[row].Cells[column].Value;
				Assert.Equal(1200, Cell(0, "File1 Usage (kWh)"));
				Assert.Equal(200, Cell(0, "File1 Peak Usage (kWh)"), 6);
				Assert.Equal(700, Cell(0, "File1 Off-Peak Usage (kWh)"), 6);
				Assert.Equal(300, Cell(0, "File1 Super Off-Peak Usage (kWh)"), 6);
				Assert.Equal(145, Cell(0, "File1 Cost ($)"), 6);
				// 12 from 2024-06-16 plus 12 from 2025-06-16: the year is dropped when days are
				// summed.
				Assert.Equal(24, Cell(1, "File2 Usage (kWh)"));
				Assert.Equal(2.86, Cell(1, "File2 Cost ($)"), 6);
				// 06-16 starts at 1200 kWh, past the 1000 where Tier 3 begins.
				Assert.Equal(31.0, Cell(1, "File1 Cost ($)"), 6);
				// File 2 minus file 1: 24 − 240 = −216 kWh, and 2.86 − 31.00 = −28.14 on the next
				// line.
				Assert.Equal(-216, Cell(1, "Usage Difference (kWh)"), 6);
				Assert.Equal(-28.14, Cell(1, "Cost Difference ($)"), 6);
				var cumulative = Field<Chart>(form, "chart2").Series.Single(s => s.Name == "Cumulative File 1");
				// 1200 after 06-15, then 1200 + 240 = 1440.
				Assert.Equal(new[] { 1200.0, 1440.0 }, cumulative.Points.Select(p => p.YValues[0]));
			}
		}

		[Fact]
		public void AnalyzeDataSumsTheDifferencesInRangeAndRefusesOtherText() {
			using (var form = LoadedForm()) {
				var label = Field<Label>(form, "labelResult");
				Field<TextBox>(form, "textBoxStartDate").Text = "06-16";
				Field<TextBox>(form, "textBoxEndDate").Text = "06-20";
				CloseMessageBoxes(() => Field<Button>(form, "analyze1").PerformClick());
				Assert.Equal("Total Usage Difference: -216.00 kWh\nTotal Cost Difference: $-28.14\nMatching Days: 1", label.Text);

				Field<TextBox>(form, "textBoxStartDate").Text = "6/16";
				var shown = CloseMessageBoxes(() => Field<Button>(form, "analyze1").PerformClick());
				// Text not in MM-dd opens one box with an empty caption, and the label keeps its
				// previous result.
				Assert.Equal(": Please enter dates in MM-dd format.", Assert.Single(shown));
				Assert.Equal("Total Usage Difference: -216.00 kWh\nTotal Cost Difference: $-28.14\nMatching Days: 1", label.Text);
			}
			// 29 February is found whatever the clock's year.
			using (var form = new Form1()) {
				form.Show();
				LoadFile(form, "dataFile1", Workbook(7, ("2024-02-29 12:00", 24)));
				Field<TextBox>(form, "textBoxStartDate").Text = "02-29";
				Field<TextBox>(form, "textBoxEndDate").Text = "03-01";
				CloseMessageBoxes(() => Field<Button>(form, "analyze1").PerformClick());
				// File 2 is never loaded here, so its side counts as zero: 0 − 24 = −24 kWh and 0
				// − 2.86 = −2.86 dollars.
				Assert.Equal("Total Usage Difference: -24.00 kWh\nTotal Cost Difference: $-2.86\nMatching Days: 1", Field<Label>(form, "labelResult").Text);
			}
		}

		[Fact]
		public void SummaryShowsTheTotalDeltasAndTheTotalsTable() {
			using (var form = LoadedForm()) {
				var shown = CloseMessageBoxes(() => Field<Button>(form, "buttonSummary").PerformClick());
				Assert.Equal(": Number of common dates: 2", shown.First());
				// Usage delta is 48 − 1440 = −1392; cost delta is (2.86 + 2.86) − (145 + 31) =
				// −170.28, matched by its digits alone.
				Assert.StartsWith("Total Usage Delta: -1392.00\nTotal Cost Delta: ", Field<Label>(form, "labelResult").Text);
				Assert.Contains("170.28", Field<Label>(form, "labelResult").Text);
				Assert.StartsWith("Summary: ", shown.Last());
				// A 20-character left-aligned name, then file 1, file 2 and their difference, each
				// right-aligned in 15 characters with two decimals.
				Assert.Contains($"{"Total Usage",-20}{1440,15:F2}{48,15:F2}{-1392,15:F2}", shown.Last());

				// LoadData reads the grid's own columns back into the same figures.
				shown = CloseMessageBoxes(() => Call(form, "buttonLoadData_Click", null, EventArgs.Empty));
				Assert.Equal(": Common dates (normalized): 2", Assert.Single(shown));
				CloseMessageBoxes(() => Field<Button>(form, "buttonSummary").PerformClick());
				Assert.StartsWith("Total Usage Delta: -1392.00\nTotal Cost Delta: ", Field<Label>(form, "labelResult").Text);
			}
		}

		[Fact]
		public void Button1ChartsTheDifferencesOfEachCommonDate() {
			using (var form = LoadedForm()) {
				Field<Button>(form, "button1").PerformClick();
				var series = Field<Chart>(form, "chart1").Series;
				Assert.Equal(new[] { "Usage Difference", "Cost Difference" }, series.Select(s => s.Name));
				// Per common date, 24 − 1200 = −1176 and 24 − 240 = −216; costs give 2.86 − 145
				// and 2.86 − 31. Rounding to six places absorbs floating-point error.
				Assert.Equal(new[] { -1176.0, -216.0 }, series[0].Points.Select(p => Math.Round(p.YValues[0], 6)));
				Assert.Equal(new[] { -142.14, -28.14 }, series[1].Points.Select(p => Math.Round(p.YValues[0], 6)));
			}
			using (var form = new Form1()) {
				form.Show();
				Field<Button>(form, "button1").PerformClick();
				// With nothing loaded there is no common date, and not even an empty series is
				// added.
				Assert.Empty(Field<Chart>(form, "chart1").Series);
			}
		}

		[Fact]
		public void PickersListEachDayOfTheirRange() {
			using (var form = LoadedForm()) {
				var text = Field<TextBox>(form, "txtTierDifferences");
				Field<DateTimePicker>(form, "dateTimePickerStart").Value = new DateTime(2025, 6, 16);
				// The same 240 kWh costs $31.00 on the grid, where the day follows 1200 kWh of
				// running total.
				Assert.Contains($"Date: 06-16{Environment.NewLine}  File 1 Usage: 240.00 kWh, Cost: $28.60", text.Text);
				Assert.DoesNotContain("06-15", text.Text);

				Field<DateTimePicker>(form, "dateTimePickerStart").Value = new DateTime(2025, 6, 15);
				Field<DateTimePicker>(form, "dateTimePickerEnd").Value = new DateTime(2025, 6, 15);
				Assert.Contains($"Date: 06-15{Environment.NewLine}  File 1 Usage: 1200.00 kWh, Cost: $145.00", text.Text);
				Assert.DoesNotContain("06-16", text.Text);

				// The same days picked as grid rows.
				Field<DataGridView>(form, "dataGridView1").Rows[0].Selected = true;
				// Selecting a row raises no picker event, so the handler is called by hand with a
				// null sender.
				Call(form, "dateTimePicker1_ValueChanged", null, EventArgs.Empty);
				Assert.StartsWith($"Date: 06-15{Environment.NewLine}  File 1: 1200.00 kWh = $145.00{Environment.NewLine}  File 2: 24.00 kWh = $2.86", text.Text);
			}
		}

		[Fact]
		public void DailyColourChangesJustPastEachTierBound() {
			Color Colour(double cumulative) => (Color)typeof(Form1).GetMethod("GetDailyColorByCumulative", Private).Invoke(null, new object[] { cumulative });
			// Each bound stays in the lower tier: 600 is green and 1000 purple, while half a kWh
			// more moves to the next colour.
			Assert.Equal(Color.Green, Colour(600));
			Assert.Equal(Color.MediumPurple, Colour(600.5));
			Assert.Equal(Color.MediumPurple, Colour(1000));
			Assert.Equal(Color.DarkBlue, Colour(1000.5));
		}

		[Fact]
		public void LoadExcelDataWithoutTheHeadersOnRow7ReturnsNothingAndSaysSo() {
			using (var form = new Form1()) {
				string path = Workbook(1, ("2025-06-15 08:00", 700));
				Dictionary<DateTime, double> data = null;
				var shown = CloseMessageBoxes(() => data = (Dictionary<DateTime, double>)Call(form, "LoadExcelData", path));
				File.Delete(path);
				// Missing headers give an empty dictionary, not null, and one box captioned
				// "Error".
				Assert.Empty(data);
				Assert.Equal("Error: Required columns not found.", Assert.Single(shown));
			}
		}
	}
}
