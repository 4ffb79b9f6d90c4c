// Loads the DXF file named on the command line and prints, for each layout, its name, its box
// and each entity that it hands on, with its points in world coordinates.
using System;
using System.Globalization;
using System.Linq;
using DXFImport;

DXFImage image = new DXFImage(null);
image.Load(args[0]);
for (int I = 0; image.GetLayout(I) != null; I++)
{
	DXFLayout layout = image.GetLayout(I);
	FRect box = layout.Box;
	Console.WriteLine("Layout " + layout.name + ": " + (DXFConst.IsBadRect(box) ? "empty" : Format(box.topLeft) + " " + Format(box.bottomRight)));
	image.CurrentLayout = layout;
	layout.Iterate(image.converter, delegate(DXFEntity e)
	{
		SFPoint[] points = e switch
		{
			DXFSolid s => new[] { s.point, s.point1, s.point2, s.point3 },
			DXFPoint p => new[] { p.point },
			DXFLine l => new[] { l.point, l.point1 },
			DXFText t => new[] { t.point },
			_ => new SFPoint[0]
		};
		string text = e is DXFText ? " \"" + ((DXFText) e).text + "\"" : "";
		Console.WriteLine("  " + e.GetType().Name + text + " " + string.Join(" ", points.Select(p => Format(e.converter.fParams.matrix.PtXMat(p)))));
	});
}

static string Format(SFPoint p)
{
	return string.Format(CultureInfo.InvariantCulture, "({0:0.##},{1:0.##},{2:0.##})", p.X, p.Y, p.Z);
}
