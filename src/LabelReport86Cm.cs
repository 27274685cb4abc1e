/*
 * Turns the inherited 10*8 label into an 80 x 60 mm one after the base class has built it. Either
 * constructor passes its arguments on to the base, then Layout86Cm sets the page size, gives the
 * detail band the full page height, shrinks the font of every control it reaches and moves six
 * named controls to fixed places. All supplies those controls by walking each band's tree depth
 * first, following Rows for a table and Cells for a row.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace 生成二维码
{
    /// <summary>
    /// The 8*6(cm) label: the fields, both data paths and the print record of XRSZJL_10_8_cm on an
    /// 80 x 60 mm page. The 10*8 layout is scaled by 0.8 across and 0.75 down, its fonts by 0.75,
    /// and the QR code stays square.
    /// </summary>
    public class LabelReport86Cm : XRSZJL_10_8_cm
    {
        public LabelReport86Cm(DataTable _dt)
            : base(_dt)
        {
            Layout86Cm();
        }

        public LabelReport86Cm(DataTable _dt, string _str)
            : base(_dt, _str)
        {
            Layout86Cm();
        }

        private void Layout86Cm()
        {
            PageWidth = 800;
            PageHeight = 600;
            foreach (Band band in Bands)
            {
                if (band is DetailBand)
                {
                    band.HeightF = 600F;
                }
                foreach (XRControl control in All(band))
                {
                    if (control.Font != null)
                    {
                        // Every font is scaled once per construction, so a 12 pt font becomes 9
                        // pt. The band itself is included, since All yields it first.
                        control.Font = new Font(control.Font.FontFamily, control.Font.Size * 0.75F, control.Font.Style);
                    }
                    // Positions in tenths of a millimetre, the tables in the band and the others
                    // in the cell that holds them.
                    switch (control.Name)
                    {
                        // The three tables sit side by side: 20 + 192 = 212, 212 + 368 = 580 and
                        // 580 + 200 = 780, leaving 20 on the right. Each runs from 37.5 to 562.5
                        // of the 600 height.
                        case "xrTable1":
                            Place(control, 20F, 37.5F, 192F, 525F);
                            break;
                        case "xrTable2":
                            Place(control, 212F, 37.5F, 368F, 525F);
                            break;
                        case "xrTable3":
                            Place(control, 580F, 37.5F, 200F, 525F);
                            break;
                        case "xrbc_ewm":
                            // The QR code keeps equal width and height, so it stays square.
                            Place(control, 10F, 63.16F, 180F, 180F);
                            break;
                        case "xrlb_pch":
                            Place(control, 12F, 286.27F, 176F, 45F);
                            break;
                        case "xrPictureBox1":
                            Place(control, 12F, 362.59F, 176F, 45F);
                            break;
                    }
                }
            }
        }

        private static void Place(XRControl control, float x, float y, float width, float height)
        {
            control.LocationFloat = new PointFloat(x, y);
            control.SizeF = new SizeF(width, height);
        }

        private static IEnumerable<XRControl> All(XRControl control)
        {
            yield return control;
            IEnumerable<XRControl> children = control.Controls;
            if (control is XRTable)
            {
                children = ((XRTable)control).Rows;
            }
            else if (control is XRTableRow)
            {
                children = ((XRTableRow)control).Cells;
            }
            foreach (XRControl child in children)
            {
                foreach (XRControl item in All(child))
                {
                    yield return item;
                }
            }
        }
    }
}
