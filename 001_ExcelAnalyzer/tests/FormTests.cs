using System;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ExcelAnalyzer.Tests {
	public class FormTests {
		static FormTests() {
			// Program.Main runs this before it creates the form.
			typeof(Form1).Assembly.GetType("ExcelAnalyzer.ApplicationConfiguration").GetMethod("Initialize").Invoke(null, null);
		}

		private static T Field<T>(Form1 form, string name) {
			return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		[Fact]
		public void StartLoadsTheTierKeyAndPlacesBothCharts() {
			using (var form = new Form1()) {
				Assert.Contains("Tier 1 (0 – 600 kWh)", Field<Label>(form, "labelKey").Text);
				Assert.Contains("Tier 3 (1001+ kWh)", Field<Label>(form, "labelKey").Text);
				Assert.Same(Field<Panel>(form, "panel1"), Field<Chart>(form, "chart1").Parent);
				Assert.Same(Field<Panel>(form, "panel2"), Field<Chart>(form, "chart2").Parent);
			}
		}
	}
}
