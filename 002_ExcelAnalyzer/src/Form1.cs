using System;
using System.Windows.Forms;
using ClosedXML.Excel;
using MathNet.Numerics.LinearAlgebra;
using OfficeOpenXml;
using static OfficeOpenXml.ExcelErrorValue;
using Excel = Microsoft.Office.Interop.Excel;
using MathNet.Numerics.LinearAlgebra.Double;

namespace ExcelAnalyzer
{
    public class Form1 : Form
    {
        /// <summary>
        /// Rates apply between the start and end thresholds.
        /// </summary>
        private class TierPricing
        {
            public double StartThreshold { get; set; }
            public double EndThreshold { get; set; }
            public double Peak { get; set; }
            public double OffPeak { get; set; }
            public double SuperOffPeak { get; set; }
        }

        /// <summary>
        /// Positional order matters: the tuple conversions map Item1, Item3 and Item5 to the three
        /// rates and pass the two object slots through unchanged.
        /// </summary>
        internal record struct NewStruct(double Peak, object Item2, double OffPeak, object Item4, double SuperOffPeak)
        {
            public static implicit operator ValueTuple<double, object, double, object, double>(NewStruct value)
            {
                return (value.Peak, value.Item2, value.OffPeak, value.Item4, value.SuperOffPeak);
            }

            /// <summary>
            /// Lets a five-element tuple be assigned directly where this record is expected.
            /// </summary>
            public static implicit operator NewStruct(ValueTuple<double, object, double, object, double> value)
            {
                return new NewStruct(value.Item1, value.Item2, value.Item3, value.Item4, value.Item5);
            }
        }
    }
}
