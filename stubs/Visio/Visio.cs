// Stand-in for the Visio type library (Microsoft.Office.Interop.Visio): the drawing model behind
// AxDrawingControl, with only the types and members the program calls.
//
// Page units are inches, x to the right and y upward from the bottom-left corner of the page, as in
// Visio; Window.MouseUp and Page.SpatialSearch use them too.
//
// Drawing file format (this stand-in's own plain UTF-8 text, NOT Visio's .vsdx package): lines
// starting with '#' are comments (SaveAs writes one header line), every other line is one shape
// with 13 tab-separated fields
//   ID, Type, Master, Name, NameU, X1, Y1, X2, Y2, BeginID, EndID, Text, Data1
// X1..Y2 are a task's PinX, PinY, Width, Height and a connector's begin and end point; BeginID and
// EndID are the shapes a connector is glued to (0: not glued). In the strings '\' is written "\\",
// tab "\t", CR "\r" and LF "\n". An empty file is an empty drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Visio
{
    public enum VisConnectedShapesFlags
    {
        visConnectedShapesAllNodes = 0,
        visConnectedShapesIncomingNodes = 1,
        visConnectedShapesOutgoingNodes = 2
    }

    public enum VisGluedShapesFlags
    {
        visGluedShapesAll1D = 0,
        visGluedShapesIncoming1D = 1,
        visGluedShapesOutgoing1D = 2
    }

    public enum VisSpatialRelationCodes
    {
        visSpatialOverlap = 1
    }

    public enum VisKeyButtonFlags
    {
        visMouseLeft = 1,
        visMouseRight = 2
    }

    public enum VisShapeTypes
    {
        visTypeGroup = 2,
        visTypeShape = 3
    }

    public delegate void EPage_ShapeAddedEventHandler(Shape Shape);

    public delegate void EPage_BeforeShapeTextEditEventHandler(Shape Shape);

    public delegate void EWindow_MouseUpEventHandler(int Button, int KeyButtonState, double x, double y, ref bool CancelDefault);

    public class Document
    {
        internal Document()
        {
        }

        public Pages Pages { get; } = new Pages();

        internal static string LocalPath(string fileName)
        {
            return Path.DirectorySeparatorChar == '\\' ? fileName : fileName.Replace('\\', '/');
        }

        internal static Document Load(string fileName)
        {
            var document = new Document();
            var page = document.Pages[1];
            var glue = new List<int[]>();
            foreach (var line in File.ReadAllText(LocalPath(fileName)).Split('\n'))
            {
                var text = line.TrimEnd('\r');
                if (text.Length == 0 || text[0] == '#') { continue; }

                var f = text.Split('\t');
                if (f.Length != 13) { throw new InvalidDataException($"{fileName} is not a drawing file of this control."); }

                var n = f.Skip(5).Take(4).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                var shape = new Shape(page, int.Parse(f[0]), short.Parse(f[1]), Unescape(f[2]), Unescape(f[3]), Unescape(f[4]), n[0], n[1], n[2], n[3]);
                shape.text = Unescape(f[11]);
                shape.data1 = Unescape(f[12]);
                page.Shapes.List.Add(shape);
                glue.Add(new[] { shape.ID, int.Parse(f[9]), int.Parse(f[10]) });
            }

            foreach (var g in glue)
            {
                var shape = page.Shapes.get_ItemFromID(g[0]);
                shape.Begin = g[1] == 0 ? null : page.Shapes.get_ItemFromID(g[1]);
                shape.End = g[2] == 0 ? null : page.Shapes.get_ItemFromID(g[2]);
            }
            return document;
        }

        public void SaveAs(string FileName)
        {
            var sb = new StringBuilder("# PD2015 map drawing, plain text, one shape per line (not a .vsdx package)\n");
            foreach (var s in Pages[1].Shapes.List)
            {
                var n = new[] { s.X1, s.Y1, s.X2, s.Y2 }.Select(v => v.ToString("R", CultureInfo.InvariantCulture));
                sb.Append(string.Join("\t", new[] { s.ID.ToString(), s.Type.ToString(), Escape(s.Master), Escape(s.Name), Escape(s.NameU) }
                    .Concat(n)
                    .Concat(new[] { (s.Begin?.ID ?? 0).ToString(), (s.End?.ID ?? 0).ToString(), Escape(s.Text), Escape(s.Data1) })));
                sb.Append('\n');
            }
            File.WriteAllText(LocalPath(FileName), sb.ToString(), new UTF8Encoding(false));
        }

        private static string Escape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] != '\\' || i + 1 == value.Length) { sb.Append(value[i]); continue; }
                char c = value[++i];
                sb.Append(c == 't' ? '\t' : c == 'r' ? '\r' : c == 'n' ? '\n' : c);
            }
            return sb.ToString();
        }
    }

    public class Pages
    {
        /// <summary>
        /// The document always holds exactly one page, reached only through this 1-based indexer,
        /// where Visio documents can hold many pages and Pages also has Count and Add.
        /// </summary>
        private readonly List<Page> _pages = new List<Page> { new Page() };

        internal Pages()
        {
        }

        public Page this[int index] => _pages[index - 1];
    }

    public class Page
    {
        internal const double PageWidth = 11, PageHeight = 8.5, TaskWidth = 1.25, TaskHeight = 0.625;

        public event EPage_ShapeAddedEventHandler ShapeAdded;

        public event EPage_BeforeShapeTextEditEventHandler BeforeShapeTextEdit;

        internal Action Changed;

        internal Page()
        {
            SpatialSearch = new SpatialSearchIndexer(this);
        }

        public Shapes Shapes { get; } = new Shapes();

        public SpatialSearchIndexer SpatialSearch { get; }

        /// <summary>Drops a shape of the named master with its centre at page point (x, y).</summary>
        public Shape Drop(string masterName, double x, double y)
        {
            var shape = masterName == "Link"
                ? NewShape(masterName, VisShapeTypes.visTypeShape, x - TaskWidth / 2, y, x + TaskWidth / 2, y)
                : NewShape(masterName, VisShapeTypes.visTypeGroup, x, y, TaskWidth, TaskHeight);
            ShapeAdded?.Invoke(shape);
            return shape;
        }

        /// <summary>Adds a Link connector glued from one shape to another.</summary>
        public Shape Connect(Shape from, Shape to)
        {
            var shape = NewShape("Link", VisShapeTypes.visTypeShape, from.X1, from.Y1, to.X1, to.Y1);
            shape.Begin = from;
            shape.End = to;
            ShapeAdded?.Invoke(shape);
            return shape;
        }

        internal void OnBeforeShapeTextEdit(Shape shape)
        {
            BeforeShapeTextEdit?.Invoke(shape);
        }

        private Shape NewShape(string master, VisShapeTypes type, double x1, double y1, double x2, double y2)
        {
            int id = Shapes.List.Count == 0 ? 1 : Shapes.List.Max(s => s.ID) + 1;
            string name = Shapes.List.Any(s => s.Name == master) ? $"{master}.{id}" : master;
            var shape = new Shape(this, id, (short)type, master, name, name, x1, y1, x2, y2);
            Shapes.List.Add(shape);
            Changed?.Invoke();
            return shape;
        }

        public class SpatialSearchIndexer
        {
            private readonly Page _page;

            internal SpatialSearchIndexer(Page page)
            {
                _page = page;
            }

            /// <summary>
            /// Shapes whose outline lies within Tolerance of the point. Flags 4 lists them front to
            /// back (last added first), any other value back to front.
            /// </summary>
            public Selection this[double x, double y, short Relation, double Tolerance, short Flags]
            {
                get
                {
                    // Relation is ignored: any shape within Tolerance of the point is a hit,
                    // whatever relation code is passed.
                    var hits = _page.Shapes.List.Where(s => s.Distance(x, y) <= Tolerance).ToList();
                    if ((Flags & 4) != 0) { hits.Reverse(); }
                    return new Selection(hits);
                }
            }
        }
    }

    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> List = new List<Shape>();

        internal Shapes()
        {
            ItemFromID = new ItemFromIDIndexer(this);
        }

        public ItemFromIDIndexer ItemFromID { get; }

        public Shape get_ItemFromID(int id)
        {
            return List.FirstOrDefault(s => s.ID == id) ?? throw new ArgumentException($"There is no shape with ID {id} on the page.");
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToList().GetEnumerator();
        }

        public class ItemFromIDIndexer
        {
            private readonly Shapes _shapes;

            internal ItemFromIDIndexer(Shapes shapes)
            {
                _shapes = shapes;
            }

            public Shape this[int id] => _shapes.get_ItemFromID(id);
        }
    }

    public class Shape
    {
        private readonly Page _page;
        internal string text = "", data1 = "";

        internal Shape(Page page, int id, short type, string master, string name, string nameU, double x1, double y1, double x2, double y2)
        {
            _page = page;
            ID = id;
            Type = type;
            Master = master;
            Name = name;
            NameU = nameU;
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }

        public int ID { get; }

        public string Name { get; }

        public string NameU { get; }

        public short Type { get; }

        /// <summary>
        /// A plain master name and not public, where Visio's Shape.Master is a Master object.
        /// </summary>
        internal string Master { get; }

        // A task's PinX, PinY, Width, Height; a connector's begin and end point (used where not glued).
        internal double X1, Y1, X2, Y2;

        internal Shape Begin, End;

        public string Text
        {
            get => text;
            set { text = value ?? ""; _page.Changed?.Invoke(); }
        }

        public string Data1
        {
            get => data1;
            set => data1 = value ?? "";
        }

        /// <summary>
        /// Each Connect carries only ToSheet, the glued shape, while Visio's Connect also reports
        /// FromSheet and the cells that are glued.
        /// </summary>
        public Connects Connects => new Connects(new[] { Begin, End }.Where(s => s != null).Select(s => new Connect(s)).ToList());

        /// <summary>
        /// CategoryFilter is ignored, where Visio uses it to keep only shapes of that category.
        /// </summary>
        public object ConnectedShapes(VisConnectedShapesFlags Flags, string CategoryFilter)
        {
            var links = _page.Shapes.List.Where(c => c.Begin != null && c.End != null);
            var ids = new List<int>();
            if (Flags != VisConnectedShapesFlags.visConnectedShapesOutgoingNodes)
            {
                ids.AddRange(links.Where(c => c.End == this).Select(c => c.Begin.ID));
            }
            if (Flags != VisConnectedShapesFlags.visConnectedShapesIncomingNodes)
            {
                ids.AddRange(links.Where(c => c.Begin == this).Select(c => c.End.ID));
            }
            return ids.Distinct().ToArray();
        }

        public object GluedShapes(VisGluedShapesFlags Flags, string CategoryFilter, Shape pOtherConnectedShape)
        {
            // CategoryFilter is ignored here as in ConnectedShapes.
            var other = pOtherConnectedShape;
            return _page.Shapes.List.Where(c =>
                    (Flags != VisGluedShapesFlags.visGluedShapesIncoming1D && c.Begin == this && (other == null || c.End == other)) ||
                    (Flags != VisGluedShapesFlags.visGluedShapesOutgoing1D && c.End == this && (other == null || c.Begin == other)))
                .Select(c => c.ID).ToArray();
        }

        /// <summary>The ends of a connector in page units, clipped to the outline of the shapes it is glued to.</summary>
        internal double[] Line()
        {
            double bx = Begin?.X1 ?? X1, by = Begin?.Y1 ?? Y1, ex = End?.X1 ?? X2, ey = End?.Y1 ?? Y2;
            var b = Clip(Begin, bx, by, ex, ey);
            var e = Clip(End, ex, ey, bx, by);
            return new[] { b[0], b[1], e[0], e[1] };
        }

        private static double[] Clip(Shape box, double x, double y, double towardX, double towardY)
        {
            double dx = towardX - x, dy = towardY - y;
            if (box == null || (dx == 0 && dy == 0)) { return new[] { x, y }; }
            double t = Math.Min(dx == 0 ? double.MaxValue : box.X2 / 2 / Math.Abs(dx), dy == 0 ? double.MaxValue : box.Y2 / 2 / Math.Abs(dy));
            t = Math.Min(t, 1);
            return new[] { x + dx * t, y + dy * t };
        }

        /// <summary>Distance in page units from a point to this shape's outline (0 inside a task).</summary>
        internal double Distance(double x, double y)
        {
            if (Type != (short)VisShapeTypes.visTypeShape)
            {
                double dx = Math.Max(Math.Abs(x - X1) - X2 / 2, 0), dy = Math.Max(Math.Abs(y - Y1) - Y2 / 2, 0);
                return Math.Sqrt(dx * dx + dy * dy);
            }
            var l = Line();
            double vx = l[2] - l[0], vy = l[3] - l[1], len = vx * vx + vy * vy;
            double u = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - l[0]) * vx + (y - l[1]) * vy) / len));
            double px = l[0] + u * vx - x, py = l[1] + u * vy - y;
            return Math.Sqrt(px * px + py * py);
        }
    }

    public class Connects
    {
        private readonly List<Connect> _connects;

        internal Connects(List<Connect> connects)
        {
            _connects = connects;
        }

        public int Count => _connects.Count;

        public Connect this[int index] => _connects[index - 1];
    }

    public class Connect
    {
        internal Connect(Shape toSheet)
        {
            ToSheet = toSheet;
        }

        public Shape ToSheet { get; }
    }

    public class Selection
    {
        private readonly List<Shape> _shapes;

        internal Selection(List<Shape> shapes)
        {
            _shapes = shapes;
        }

        public int Count => _shapes.Count;

        public Shape this[int index] => _shapes[index - 1];
    }

    public class Window
    {
        private readonly AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl _control;
        private short _showGrid = -1;
        private double _zoom = 1;

        internal Window(AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl control)
        {
            _control = control;
        }

        public event EWindow_MouseUpEventHandler MouseUp;

        public short ShowGrid
        {
            get => _showGrid;
            set { _showGrid = value; _control.Invalidate(); }
        }

        public double Zoom
        {
            get => _zoom;
            set { _zoom = value; _control.Invalidate(); }
        }

        public Page PageAsObj => _control.Document.Pages[1];

        internal bool OnMouseUp(int button, double x, double y)
        {
            bool cancel = false;
            // KeyButtonState is always 0, where Visio passes the mouse buttons and the Shift and
            // Ctrl keys held at the release.
            MouseUp?.Invoke(button, 0, x, y, ref cancel);
            return cancel;
        }
    }
}
