// Stand-in for the Visio drawing control (AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl): it
// shows the one page of its document and lets a person add shapes from a strip of masters on its
// left. Click a master, then the page to drop it there; for Link click the master, then the begin
// shape, then the end shape. A mouse button released on the page raises Window.MouseUp with page
// coordinates (inches, y upward from the page's bottom-left corner); a double-click on a shape
// raises Page.BeforeShapeTextEdit; a task can be dragged to move it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;

namespace AxMicrosoft.Office.Interop.VisOcx
{
    /// <summary>
    /// Unlike the Visio drawing control, an AxHost that hosts Visio itself, this is a plain Control
    /// that paints its one page with GDI+, and the master strip at its left takes the place of
    /// Visio's stencils.
    /// </summary>
    public class AxDrawingControl : Control, ISupportInitialize
    {
        private const int StripWidth = 84, ItemHeight = 24, PageMargin = 10, HitPixels = 4;

        private static readonly string[] Masters =
            { "Start", "Stop", "Queue", "User", "Decision", "Set Data", "Rule", "Timer", "Code", "Mail", "Export", "Convert", "SQL", "Link" };

        private string _src = "";
        private string _master;
        private Shape _linkFrom, _drag;
        private double _dragX, _dragY;

        public AxDrawingControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Window = new Window(this);
            SetDocument(new Document());
        }

        public Document Document { get; private set; }

        public Window Window { get; }

        /// <summary>Setting a file path opens that drawing; "" leaves an empty drawing.</summary>
        public string Src
        {
            get => _src;
            set
            {
                SetDocument(string.IsNullOrEmpty(value) ? new Document() : Document.Load(value));
                _src = value ?? "";
            }
        }

        /// <summary>
        /// BeginInit and EndInit are both empty; AxHost implements them to bracket initialisation
        /// of its hosted ActiveX control, and this control hosts none.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void SetDocument(Document document)
        {
            Document = document;
            Document.Pages[1].Changed = Invalidate;
            _master = null;
            _linkFrom = _drag = null;
            Invalidate();
        }

        private double PixelsPerInch => 96 * Math.Max(Window.Zoom, 0.05);

        private PointF ToPixel(double x, double y)
        {
            return new PointF((float)(StripWidth + PageMargin + x * PixelsPerInch), (float)(PageMargin + (Page.PageHeight - y) * PixelsPerInch));
        }

        private double[] ToPage(int px, int py)
        {
            return new[] { (px - StripWidth - PageMargin) / PixelsPerInch, Page.PageHeight - (py - PageMargin) / PixelsPerInch };
        }

        private Shape HitShape(MouseEventArgs e, bool tasksOnly)
        {
            var p = ToPage(e.X, e.Y);
            var hits = Document.Pages[1].SpatialSearch[p[0], p[1], (short)VisSpatialRelationCodes.visSpatialOverlap, HitPixels / PixelsPerInch, 4];
            return Enumerable.Range(1, hits.Count).Select(i => hits[i])
                .FirstOrDefault(s => !tasksOnly || s.Type != (short)VisShapeTypes.visTypeShape);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.X < StripWidth)
            {
                int index = e.Y / ItemHeight;
                if (index < Masters.Length)
                {
                    _master = _master == Masters[index] ? null : Masters[index];
                    _linkFrom = null;
                    Invalidate();
                }
                return;
            }
            if (e.Button == MouseButtons.Left && _master == null)
            {
                // Only tasks can be dragged, because HitShape(e, true) skips connectors, where
                // Visio lets any shape be moved.
                _drag = HitShape(e, true);
                var p = ToPage(e.X, e.Y);
                _dragX = p[0];
                _dragY = p[1];
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_drag == null || e.Button != MouseButtons.Left) { return; }

            var p = ToPage(e.X, e.Y);
            _drag.X1 += p[0] - _dragX;
            _drag.Y1 += p[1] - _dragY;
            _dragX = p[0];
            _dragY = p[1];
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _drag = null;
            if (e.X < StripWidth) { return; }

            var p = ToPage(e.X, e.Y);
            int button = e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 16;
            if (Window.OnMouseUp(button, p[0], p[1]) || e.Button != MouseButtons.Left || _master == null) { return; }

            var page = Document.Pages[1];
            if (_master != "Link")
            {
                string master = _master;
                _master = null;
                page.Drop(master, p[0], p[1]);
                return;
            }

            var shape = HitShape(e, true);
            if (shape == null || shape == _linkFrom) { return; }
            if (_linkFrom == null)
            {
                _linkFrom = shape;
                Invalidate();
                return;
            }
            var from = _linkFrom;
            _master = null;
            _linkFrom = null;
            page.Connect(from, shape);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.X < StripWidth) { return; }

            var shape = HitShape(e, false);
            if (shape != null)
            {
                // Only the event is raised, and no in-place text editor opens as it would in
                // Visio, so a shape's text changes only when code sets Shape.Text.
                Document.Pages[1].OnBeforeShapeTextEdit(shape);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(Color.Gainsboro);

            var topLeft = ToPixel(0, Page.PageHeight);
            var bottomRight = ToPixel(Page.PageWidth, 0);
            g.FillRectangle(Brushes.White, topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
            if (Window.ShowGrid == -1)
            {
                using (var minor = new Pen(Color.FromArgb(232, 232, 232)))
                using (var major = new Pen(Color.FromArgb(200, 200, 200)))
                {
                    for (int i = 0; i <= Page.PageWidth * 4; i++)
                    {
                        float x = ToPixel(i / 4.0, 0).X;
                        g.DrawLine(i % 4 == 0 ? major : minor, x, topLeft.Y, x, bottomRight.Y);
                    }
                    for (int i = 0; i <= Page.PageHeight * 4; i++)
                    {
                        float y = ToPixel(0, i / 4.0).Y;
                        g.DrawLine(i % 4 == 0 ? major : minor, topLeft.X, y, bottomRight.X, y);
                    }
                }
            }

            var centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (var font = new Font(FontFamily.GenericSansSerif, (float)Math.Max(1, 8 * PixelsPerInch / 96)))
            using (var linkPen = new Pen(Color.Blue, 3))
            {
                foreach (Shape s in Document.Pages[1].Shapes)
                {
                    if (s.Type == (short)VisShapeTypes.visTypeShape)
                    {
                        var l = s.Line();
                        PointF b = ToPixel(l[0], l[1]), en = ToPixel(l[2], l[3]);
                        g.DrawLine(Pens.Black, b, en);
                        double dx = en.X - b.X, dy = en.Y - b.Y, len = Math.Sqrt(dx * dx + dy * dy);
                        if (len > 0)
                        {
                            float ux = (float)(dx / len), uy = (float)(dy / len), a = (float)(PixelsPerInch / 10);
                            g.FillPolygon(Brushes.Black, new[]
                            {
                                en,
                                new PointF(en.X - ux * a - uy * a / 2, en.Y - uy * a + ux * a / 2),
                                new PointF(en.X - ux * a + uy * a / 2, en.Y - uy * a - ux * a / 2)
                            });
                        }
                        if (s.Text != "")
                        {
                            var mid = new PointF((b.X + en.X) / 2, (b.Y + en.Y) / 2);
                            var size = g.MeasureString(s.Text, font);
                            g.FillRectangle(Brushes.White, mid.X - size.Width / 2, mid.Y - size.Height / 2, size.Width, size.Height);
                            g.DrawString(s.Text, font, Brushes.Black, mid, centre);
                        }
                    }
                    else
                    {
                        var tl = ToPixel(s.X1 - s.X2 / 2, s.Y1 + s.Y2 / 2);
                        var box = new RectangleF(tl.X, tl.Y, (float)(s.X2 * PixelsPerInch), (float)(s.Y2 * PixelsPerInch));
                        g.FillRectangle(Brushes.LightYellow, box);
                        g.DrawRectangle(s == _linkFrom ? linkPen : Pens.Black, box.X, box.Y, box.Width, box.Height);
                        g.DrawString(s.Text != "" ? s.Text : s.Name, font, Brushes.Black, box, centre);
                    }
                }
            }

            g.FillRectangle(Brushes.WhiteSmoke, 0, 0, StripWidth, Height);
            g.DrawLine(Pens.Gray, StripWidth - 1, 0, StripWidth - 1, Height);
            for (int i = 0; i < Masters.Length; i++)
            {
                var item = new Rectangle(2, i * ItemHeight + 2, StripWidth - 6, ItemHeight - 4);
                g.FillRectangle(Masters[i] == _master ? Brushes.LightSkyBlue : Brushes.White, item);
                g.DrawRectangle(Pens.Gray, item);
                g.DrawString(Masters[i], Control.DefaultFont, Brushes.Black, item, centre);
            }
        }
    }
}
