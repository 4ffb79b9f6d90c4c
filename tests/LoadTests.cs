/*
 * Checks what loading keeps: known entities with their pairs, extents of entities and blocks,
 * extrusion applied to points, and the table entries.
 */
using System.IO;
using System.Linq;
using DXFImport;
using Xunit;

namespace DXFImport.Tests
{
	public class LoadTests
	{
		[Fact]
		public void LoadsTheEntitiesOfAFileAndSkipsUnknownOnes()
		{
			// CIRCLE makes no entity, so it and its pairs are dropped, as are SECTION and ENDSEC.
			DXFImage AImage = Dxf.Load("0 SECTION, 2 ENTITIES, 0 LINE, 8 WALLS, 62 3, 10 1, 20 2, 11 4, 21 6, 0 POINT, 10 7, 20 8,"
				+ " 0 SOLID, 0 3DFACE, 70 5, 0 TEXT, 10 3, 20 4, 71 6, 1 Hello, 0 CIRCLE, 10 9, 20 9, 0 ENDSEC, 0 EOF");
			var ADrawn = Dxf.Draw(AImage, 0);
			Assert.Equal(new[] { "DXFLine", "DXFPoint", "DXFSolid", "DXF3dFace", "DXFText" }, ADrawn.Select(D => D.Entity.GetType().Name));
			// The point keeps colour 256, BYLAYER, having no code 62.
			Assert.Equal(("WALLS", 3, DXFConst.clByLayer), (ADrawn[0].Entity.layer, ADrawn[0].Entity.color, ADrawn[1].Entity.color));
			Dxf.Line(ADrawn[0], 1, 2, 4, 6);
			// The cast succeeds, so a point is a DXFLine whose point1 matches point here.
			Dxf.Line(ADrawn[1], 7, 8, 7, 8);
			Assert.Equal(5, ((DXF3dFace) ADrawn[3].Entity).flags);
			// The CIRCLE's pairs do not reach the text before it.
			DXFText AText = (DXFText) ADrawn[4].Entity;
			Assert.Equal(("Hello", true, true), (AText.text, AText.backward, AText.upsideDown));
			Dxf.Point(3, 4, 0, AText.point);
			// StreamReader throws for a missing file and Load lets it through.
			Assert.Throws<FileNotFoundException>(() => new DXFImage(null).Load(Path.Combine(Dxf.Folder, "missing.dxf")));
		}

		[Fact]
		public void GivesExtentsOfSolidsPointsAndBlocks()
		{
			// No EOF ends the data; Load stores the last solid after its loop.
			DXFImage AImage = Dxf.Load("0 BLOCK, 2 B, 0 POINT, 10 -1, 20 -2, 0 SOLID, 11 4, 22 2, 13 4, 23 3, 39 5, 0 ENDBLK,"
				+ " 0 SOLID, 10 1, 20 2, 13 3, 23 4, 230 -1, 0 SOLID, 10 1, 20 2, 30 3, 210 1, 230 0");
			DXFBlock ABlock = AImage.converter.BlockByName("B");
			Dxf.Point(0, 3, 5, ABlock.entities[1].Box.topLeft);
			Dxf.Point(4, 0, 0, ABlock.entities[1].Box.bottomRight);
			// Without Full, a point reports one point and a solid four.
			Assert.Equal(new[] { 1, 4 }, ABlock.entities.Select(E => { int ACount = 0; E.GetBoxPoints(P => ACount++, false); return ACount; }));
			// The block's box covers the point and the solid's corners.
			Dxf.Point(-1, 3, 0, ABlock.box.topLeft);
			// Z stays 0: the solid hands over its corners without the thickness its own Box
			// includes.
			Dxf.Point(4, -2, 0, ABlock.box.bottomRight);
			// Extrusion 0,0,-1 negates X; along X the object's X axis is world Y and its Y axis world Z.
			Dxf.Point(-3, 4, 0, ((DXFSolid) AImage.converter.entities.entities[0]).point3);
			Dxf.Point(3, 1, 2, ((DXFSolid) AImage.converter.entities.entities[1]).point);
		}

		[Fact]
		public void ReadsTheTables()
		{
			// Only the first viewport named *ACTIVE, in any case, sets the view; 49 pairs are dash
			// lengths kept in order, and the style name's trailing space is trimmed on lookup.
			DXFConverter AConverter = Dxf.Load("0 VPORT, 2 *Active, 16 1, 26 2, 36 3, 51 30, 72 250, 0 VPORT, 2 *ACTIVE, 16 9, 51 9,"
				+ " 0 LTYPE, 2 CONTINUOUS, 0 LTYPE, 2 DASHDOT, 49 1, 49 -0.2, 49 0, 49 -0.2, 0 DIMSTYLE, 2 ISO , 0 BLOCK_RECORD, 5 1F, 2 *Model_Space").converter;
			Dxf.Point(1, 2, 3, AConverter.vPort);
			Assert.Equal((30f, 250), (AConverter.angle, AConverter.circleZoomPercent));
			Assert.Equal(new[] { "", "1 -0.2 0 -0.2" }, AConverter.lineTypes.entities.Select(E => string.Join(" ", ((DXFLineType) E).lines.ticks)));
			Assert.Same(AConverter.dimStyles.entities[0], AConverter.DimensionStyleByName("ISO"));
			Assert.Equal(("*MODEL_SPACE", ""), (AConverter.BlockRecordNameByHandle("1F"), AConverter.BlockRecordNameByHandle("2A")));
			Assert.Empty(AConverter.entities.entities);
		}
	}

}
