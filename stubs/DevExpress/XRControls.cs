// Stand-in for DevExpress XtraReports (not served): the bands and controls of a report (tables,
// labels, barcodes, pictures, panels) with the properties the designer code sets, and the
// DataBindings that tie a control's Text to a column of the report's data rows. No drawing
// engine: a control only gives its text to the page it is printed on.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit
    {
        TenthsOfAMillimeter
    }

    public class StylePriority
    {
        public bool UseFont { get; set; }
        public bool UseBorders { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
        public bool UseBorderWidth { get; set; }
    }

    public class XRControlStyle
    {
        public string Name { get; set; }
        public PaddingInfo Padding { get; set; }
    }

    /// <summary>
    /// Records which column each property is bound to. The rows come from the report's
    /// DataSource/DataMember when it prints; the data source given here is not read again.
    /// </summary>
    public class XRBindingCollection
    {
        private readonly Dictionary<string, string> members = new Dictionary<string, string>();

        public void Add(string propertyName, object dataSource, string dataMember)
        {
            members[propertyName] = dataMember;
        }

        internal string MemberOf(string propertyName)
        {
            string member;
            members.TryGetValue(propertyName, out member);
            return member;
        }
    }

    public class XRControl
    {
        public XRControl()
        {
            Controls = new List<XRControl>();
            DataBindings = new XRBindingCollection();
            StylePriority = new StylePriority();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public float Dpi { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get; set; }
        public PaddingInfo Padding { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool KeepTogether { get; set; }
        public StylePriority StylePriority { get; private set; }
        public List<XRControl> Controls { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }

        internal virtual IEnumerable<XRControl> Children
        {
            get { return Controls; }
        }

        /// <summary>
        /// The text printed for one data row: the bound column's value ("col" or "Table.col"),
        /// or the control's own Text when it is unbound or there is no row.
        /// </summary>
        internal string TextFor(DataRow row)
        {
            string member = DataBindings.MemberOf("Text");
            if (member == null || row == null)
            {
                return Text;
            }
            if (!row.Table.Columns.Contains(member))
            {
                member = member.Substring(member.IndexOf('.') + 1);
            }
            return row[member].ToString();
        }
    }

    public class Band : XRControl
    {
    }

    public class DetailBand : Band
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class XRLabel : XRControl
    {
        public float Angle { get; set; }
    }

    public class XRPanel : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public string ImageUrl { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    /// <summary>
    /// Its Text is the data the barcode or QR code encodes.
    /// </summary>
    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; }
        public float Module { get; set; }
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new List<XRTableRow>();
        }

        public List<XRTableRow> Rows { get; private set; }

        internal override IEnumerable<XRControl> Children
        {
            get { return Rows; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new List<XRTableCell>();
        }

        public List<XRTableCell> Cells { get; private set; }
        public double Weight { get; set; }

        internal override IEnumerable<XRControl> Children
        {
            get { return Cells; }
        }
    }

    public class XRTableCell : XRControl
    {
        public double Weight { get; set; }
    }
}
