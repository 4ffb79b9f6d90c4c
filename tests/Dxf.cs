using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DXFImport;
using Xunit;

namespace DXFImport.Tests
{
	static class Dxf
	{
		public static readonly string Folder = Directory.CreateTempSubdirectory("dxfimport").FullName;

		// Writes pairs given as "code value, code value, …" to a new file.
		public static string Write(string APairs, string AName = null)
		{
			string APath = Path.Combine(Folder, AName ?? Guid.NewGuid() + ".dxf");
			File.WriteAllLines(APath, APairs.Split(',').SelectMany(P => P.TrimStart().Split(' ', 2).Append("").Take(2)));
			return APath;
		}
		public static DXFImage Load(string APairs)
		{
			DXFImage AImage = new DXFImage(null);
			AImage.Load(Write(APairs));
			return AImage;
		}
		// Iterates a layout as a caller does, keeping the parameters each entity came with.
		public static List<(DXFEntity Entity, CADIterate Params)> Draw(DXFImage AImage, int AIndex)
		{
			var AResult = new List<(DXFEntity, CADIterate)>();
			AImage.CurrentLayout = AImage.GetLayout(AIndex);
			AImage.CurrentLayout.Iterate(AImage.converter, E => AResult.Add((E, (CADIterate) E.converter.fParams.Clone())));
			return AResult;
		}
		public static void Point(float AX, float AY, float AZ, SFPoint APoint)
		{
			Assert.Equal((AX, AY, AZ), ((float) Math.Round(APoint.X, 3), (float) Math.Round(APoint.Y, 3), (float) Math.Round(APoint.Z, 3)));
		}
		// Where a line that was handed on stands in world coordinates.
		public static void Line((DXFEntity Entity, CADIterate Params) ADrawn, float AX, float AY, float AX1, float AY1)
		{
			Point(AX, AY, 0, ADrawn.Params.matrix.PtXMat(((DXFLine) ADrawn.Entity).point));
			Point(AX1, AY1, 0, ADrawn.Params.matrix.PtXMat(((DXFLine) ADrawn.Entity).point1));
		}
	}

}
