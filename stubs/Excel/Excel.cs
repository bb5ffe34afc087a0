// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel). Excel is a host program
// reached over COM: it cannot run here and its interop assembly is not served. This holds only
// the types and members that CustomUserControl calls, and writes a real .xlsx through EPPlus
// 4.5.3.3 (LGPL) when the workbook is saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlRgbColor { rgbLightBlue, rgbLightCyan, rgbLightYellow, rgbLemonChiffon }
    public enum XlHAlign { xlHAlignCenter }
    public enum XlLineStyle { xlContinuous }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2 }
    public enum XlColorIndex { xlColorIndexAutomatic }
    public enum XlChartType { xlXYScatter, xlBarClustered, xlDoughnut }
    public enum XlSaveAsAccessMode { xlExclusive }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool DisplayAlerts { get; set; }

        // No Excel process runs, so there is nothing to quit.
        public void Quit()
        {
        }

        // The Excel names carry a prefix ("xlXYScatter", "xlHAlignCenter"); the rest is the EPPlus name.
        internal static T Map<T>(Enum value, string prefix)
        {
            return (T)Enum.Parse(typeof(T), value.ToString().Substring(prefix.Length));
        }
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        readonly ExcelPackage package = new ExcelPackage();

        public Workbook()
        {
            Worksheets = new Worksheets(new Worksheet(package.Workbook.Worksheets.Add("Sheet1")));
        }

        public Worksheets Worksheets { get; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            foreach (Worksheet sheet in Worksheets.Sheets)
                sheet.DrawCharts();
            package.SaveAs(new FileInfo(Filename.ToString()));
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            package.Dispose();
        }
    }

    public class Worksheets
    {
        internal readonly List<Worksheet> Sheets;

        internal Worksheets(params Worksheet[] sheets)
        {
            Sheets = new List<Worksheet>(sheets);
        }

        public object get_Item(object Index)
        {
            return Sheets[Convert.ToInt32(Index) - 1];
        }
    }

    public class Worksheet
    {
        readonly ExcelWorksheet sheet;
        readonly List<ChartObject> charts = new List<ChartObject>();

        internal Worksheet(ExcelWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range Cells => new Range(sheet.Cells[1, 1]);

        public Range Columns => new Range(sheet.Cells[sheet.Dimension.Address]);

        public Range get_Range(Range Cell1, Range Cell2)
        {
            return new Range(sheet.Cells[Cell1.cells.Start.Row, Cell1.cells.Start.Column, Cell2.cells.End.Row, Cell2.cells.End.Column]);
        }

        public object ChartObjects(object Index)
        {
            return new ChartObjects(charts);
        }

        // EPPlus fixes a chart's type when it is made, while Excel's callers set it afterwards, so
        // the charts are made when the workbook is saved.
        internal void DrawCharts()
        {
            foreach (ChartObject chartObject in charts)
            {
                Chart source = chartObject.Chart;
                ExcelChart chart = sheet.Drawings.AddChart("Chart" + (sheet.Drawings.Count + 1), Application.Map<eChartType>(source.ChartType, "xl"));
                chart.SetPosition(Pixels(chartObject.Top), Pixels(chartObject.Left));
                chart.SetSize(Pixels(chartObject.Width), Pixels(chartObject.Height));
                chart.Title.Text = source.ChartTitle.Text;

                // As Excel reads a source row: its first cell names the series, the rest are the
                // values. EPPlus asks for categories too; they are taken out again, since without
                // them the points are numbered 1, 2, 3 ... as Excel does.
                ExcelAddressBase range = source.Source;
                string values = sheet.Cells[range.Start.Row, range.Start.Column + 1, range.Start.Row, range.End.Column].Address;
                ExcelChartSerie serie = chart.Series.Add(values, values);
                serie.HeaderAddress = sheet.Cells[range.Start.Row, range.Start.Column];
                XmlNamespaceManager names = new XmlNamespaceManager(chart.ChartXml.NameTable);
                names.AddNamespace("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
                foreach (XmlNode categories in chart.ChartXml.SelectNodes("//c:ser/c:cat|//c:ser/c:xVal", names))
                    categories.ParentNode.RemoveChild(categories);

                // The file has no theme to colour the bars from, so they are filled plain blue.
                foreach (XmlNode bars in chart.ChartXml.SelectNodes("//c:barChart/c:ser", names))
                {
                    XmlElement fill = chart.ChartXml.CreateElement("c", "spPr", names.LookupNamespace("c"));
                    fill.InnerXml = "<a:solidFill xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"><a:srgbClr val=\"4F81BD\" /></a:solidFill>";
                    bars.InsertAfter(fill, bars.SelectSingleNode("c:tx", names));
                }
            }
        }

        // Excel places charts in points, EPPlus in pixels at 96 dpi.
        static int Pixels(double points)
        {
            return (int)(points * 96 / 72);
        }
    }

    public class Range
    {
        internal readonly ExcelRange cells;

        internal Range(ExcelRange cells)
        {
            this.cells = cells;
        }

        public Range this[int RowIndex, int ColumnIndex] => new Range(cells.Worksheet.Cells[cells.Start.Row + RowIndex - 1, cells.Start.Column + ColumnIndex - 1]);

        public Range Cells => this;

        public object Value { set { cells.Value = value; } }

        public object Value2 { set { cells.Value = value; } }

        public Font Font => new Font(cells.Style.Font);

        public Interior Interior => new Interior(cells.Style.Fill);

        public Borders Borders => new Borders(cells.Style.Border);

        public XlHAlign HorizontalAlignment
        {
            set { cells.Style.HorizontalAlignment = Application.Map<ExcelHorizontalAlignment>(value, "xlHAlign"); }
        }

        public void BorderAround2(XlLineStyle LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, XlColorIndex Color, object ThemeColor)
        {
            cells.Style.Border.BorderAround(Application.Map<ExcelBorderStyle>(Weight, "xl"));
        }

        public void AutoFit()
        {
            cells.AutoFitColumns();
        }
    }

    public class Font
    {
        readonly ExcelFont font;

        internal Font(ExcelFont font)
        {
            this.font = font;
        }

        public bool Bold { set { font.Bold = value; } }

        public double Size { set { font.Size = (float)value; } }
    }

    public class Interior
    {
        readonly ExcelFill fill;

        internal Interior(ExcelFill fill)
        {
            this.fill = fill;
        }

        // The colour's name follows the "rgb" prefix, as in rgbLightBlue.
        public XlRgbColor Color
        {
            set
            {
                fill.PatternType = ExcelFillStyle.Solid;
                fill.BackgroundColor.SetColor(System.Drawing.Color.FromName(value.ToString().Substring(3)));
            }
        }
    }

    public class Borders
    {
        readonly OfficeOpenXml.Style.Border border;

        internal Borders(OfficeOpenXml.Style.Border border)
        {
            this.border = border;
        }

        // A continuous line is drawn thin until a weight is set.
        public XlLineStyle LineStyle { set { Weight = XlBorderWeight.xlThin; } }

        public XlBorderWeight Weight
        {
            set
            {
                ExcelBorderStyle style = value == XlBorderWeight.xlHairline ? ExcelBorderStyle.Hair : ExcelBorderStyle.Thin;
                border.Top.Style = border.Bottom.Style = border.Left.Style = border.Right.Style = style;
            }
        }
    }

    public class ChartObjects
    {
        readonly List<ChartObject> charts;

        internal ChartObjects(List<ChartObject> charts)
        {
            this.charts = charts;
        }

        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            ChartObject chartObject = new ChartObject { Left = Left, Top = Top, Width = Width, Height = Height };
            charts.Add(chartObject);
            return chartObject;
        }
    }

    public class ChartObject
    {
        internal double Left, Top, Width, Height;

        public Chart Chart { get; } = new Chart();
    }

    public class Chart
    {
        internal ExcelAddressBase Source;

        public XlChartType ChartType { get; set; }

        public ChartTitle ChartTitle { get; } = new ChartTitle();

        public void SetSourceData(Range Source, object PlotBy)
        {
            this.Source = Source.cells;
        }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }
}
