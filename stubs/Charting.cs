// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled into ExcelAnalyzer in
// place of that assembly, which Mono ships only as an incomplete shell. It renders nothing: it
// holds the members that Form1 calls and keeps every value the form gives it, so a chart's
// series and points can be read back.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting {
	public enum SeriesChartType { Column, Line }
	public enum ChartValueType { DateTime, String }
	public enum ChartDashStyle { Solid }
	public enum Docking { Bottom }

	/// <summary>
	/// A control that draws nothing of its own.
	/// </summary>
	public class Chart : Control {
		public List<Series> Series { get; } = new List<Series>();
		public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
		public List<string> Titles { get; } = new List<string>();
		public List<Legend> Legends { get; } = new List<Legend>();

		/// <summary>
		/// This stub's body is empty; the library's method resets automatically calculated values
		/// such as axis minimums and maximums so the next render recalculates them.
		/// </summary>
		public void ResetAutoValues() {
		}
	}

	public class ElementPosition {
		public ElementPosition() {
		}

		public ElementPosition(float x, float y, float width, float height) {
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
	}

	public class ChartArea {
		public ChartArea(string name) {
			Name = name;
		}

		public string Name { get; set; }
		public ElementPosition Position { get; set; } = new ElementPosition();
		public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public Color BorderColor { get; set; }
		public ChartDashStyle BorderDashStyle { get; set; }
		public int BorderWidth { get; set; }
	}

	public class Axis {
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public double Interval { get; set; }
		public string Title { get; set; }
		public bool IsMarginVisible { get; set; }
		public List<StripLine> StripLines { get; } = new List<StripLine>();
		public Grid MajorGrid { get; } = new Grid();
	}

	public class LabelStyle {
		public int Angle { get; set; }
		public string Format { get; set; }
	}

	public class Grid {
		public Color LineColor { get; set; }
	}

	public class StripLine {
		public double IntervalOffset { get; set; }
		public double StripWidth { get; set; }
		public double Interval { get; set; }
		public Color BackColor { get; set; }
		public string Text { get; set; }
		public StringAlignment TextAlignment { get; set; }
	}

	public class Series {
		public Series() {
		}

		public Series(string name) {
			Name = name;
		}

		public string Name { get; set; }
		public SeriesChartType ChartType { get; set; }
		public Color Color { get; set; }
		public string ChartArea { get; set; }
		public int BorderWidth { get; set; }
		public Color BorderColor { get; set; }
		public bool IsVisibleInLegend { get; set; }
		public string LegendText { get; set; }
		public bool Enabled { get; set; } = true;
		public ChartValueType XValueType { get; set; }
		public DataPointCollection Points { get; } = new DataPointCollection();
	}

	public class DataPointCollection : List<DataPoint> {
		/// <summary>
		/// Unlike the library's AddXY, which returns the new point's index and stores X as a double
		/// (a DateTime becomes an OLE Automation date), this keeps xValue as the object given and
		/// returns nothing.
		/// </summary>
		public void AddXY(object xValue, double yValue) {
			Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
		}
	}

	public class DataPoint {
		public object XValue { get; set; }
		public double[] YValues { get; set; }
		public string AxisLabel { get; set; }
		public Color Color { get; set; }
	}

	public class Legend {
		public Legend(string name) {
			Name = name;
		}

		public string Name { get; set; }
		public Docking Docking { get; set; }
		public StringAlignment Alignment { get; set; }
		public Font Font { get; set; }
		public bool IsDockedInsideChartArea { get; set; }
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; }
		public ChartDashStyle BorderDashStyle { get; set; }
	}
}
