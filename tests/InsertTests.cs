/*
 * Checks that inserts and dimensions draw their block's entities through a world transform, with
 * the insert or dimension kept in the parameters each entity is drawn with.
 */
using System.Linq;
using DXFImport;
using Xunit;

namespace DXFImport.Tests
{
	public class InsertTests
	{
		[Fact]
		public void DrawsABlockWhereItIsInserted()
		{
			// C, which inserts B, stands before B: the insert finds its block when it needs it.
			const string AInsertB = "0 INSERT, 2 B, 10 10, 20 10, 41 2, 42 2, 50 90, ";
			DXFImage AImage = Dxf.Load("0 BLOCK, 2 C, " + AInsertB + "0 ENDBLK, 0 BLOCK, 2 B, 10 1, 0 LINE, 10 1, 11 2, 0 ENDBLK, "
				+ AInsertB + "0 INSERT, 2 C, 10 100, 0 INSERT, 2 NONE, 0 EOF");
			var ADrawn = Dxf.Draw(AImage, 0);
			Assert.Equal(2, ADrawn.Count);
			Assert.Same(AImage.converter.entities.entities[0], ADrawn[0].Params.insert);
			Dxf.Line(ADrawn[0], 10, 10, 10, 12);
			// The same line seen through C, inserted at 100,0.
			Dxf.Line(ADrawn[1], 110, 10, 110, 12);
			// After drawing, the converter's parameters no longer name an insert.
			Assert.Null(AImage.converter.fParams.insert);
			Dxf.Point(10, 12, 0, AImage.GetLayout(0).Box.topLeft);
			Dxf.Point(110, 10, 0, AImage.GetLayout(0).Box.bottomRight);
		}

		[Fact]
		public void DrawsADimensionBlockAtItsPoint()
		{
			DXFImage AImage = Dxf.Load("0 DIMSTYLE, 2 ISO, 0 BLOCK, 2 *D1, 0 LINE, 11 5, 0 POINT, 10 5, 0 ENDBLK,"
				+ " 0 DIMENSION, 2 *D1, 3 ISO, 10 5, 20 1, 11 2.5, 21 1.5, 12 0, 22 0, 14 5, 24 0, 70 32, 0 EOF");
			DXFDimension ADimension = (DXFDimension) AImage.converter.entities.entities[0];
			var ADrawn = Dxf.Draw(AImage, 0);
			Assert.Equal(new[] { "DXFLine", "DXFPoint" }, ADrawn.Select(D => D.Entity.GetType().Name));
			Assert.All(ADrawn, D => Assert.Same(ADimension, D.Params.insert));
			Dxf.Line(ADrawn[0], 0, 0, 5, 0);
			Assert.Equal(((5f, 1f), (2.5f, 1.5f), (5f, 0f), 32, AImage.converter.dimStyles.entities[0]), ((ADimension.defPoint.X, ADimension.defPoint.Y),
				(ADimension.middlePoint.X, ADimension.middlePoint.Y), (ADimension.linDefPoint2.X, ADimension.linDefPoint2.Y), ADimension.flags, ADimension.dimStyle));
		}

		[Fact]
		public void ADimensionIsTurnedByCode54AndNotByCode50()
		{
			DXFImage AImage = Dxf.Load("0 BLOCK, 2 *D2, 0 LINE, 11 5, 0 ENDBLK, 0 DIMENSION, 2 *D2, 10 7, 20 7, 12 1, 22 1, 50 45, 54 90, 0 EOF");
			Dxf.Line(Assert.Single(Dxf.Draw(AImage, 0)), 1, 1, 1, 6);
		}

		[Fact]
		public void DrawsAttributeDefinitionsAsTextAndAttributesAsThemselves()
		{
			DXFImage AImage = Dxf.Load("0 ATTDEF, 10 3, 20 4, 1 ?, 2 PART_NO, 70 0, 73 2, 74 1, 0 INSERT, 66 1, 2 NONE, 0 ATTRIB, 1 A-17, 0 SEQEND, 0 EOF");
			var ADrawn = Dxf.Draw(AImage, 0);
			DXFText AText = (DXFText) ADrawn[0].Entity;
			Assert.Equal((typeof(DXFText), "PART_NO"), (AText.GetType(), AText.text));
			Dxf.Point(3, 4, 0, AText.point);
			// The vertical alignment of an attribute definition comes from code 74, not 73.
			Assert.Equal(1, ((DXFAttdef) AImage.converter.entities.entities[0]).vAlign);
			Assert.Equal("A-17", Assert.IsType<DXFAttrib>(ADrawn[1].Entity).text);
			Assert.IsType<DXFSeqend>(ADrawn[2].Entity);
		}

		[Fact]
		public void HidesInvisibleDefinitionsAndDefinitionsInsideInserts()
		{
			DXFImage AImage = Dxf.Load("0 BLOCK, 2 B, 0 ATTDEF, 2 TAG, 70 0, 0 LINE, 11 1, 0 ENDBLK, 0 ATTDEF, 2 HIDDEN, 70 1, 0 INSERT, 2 B, 0 EOF");
			Assert.IsType<DXFLine>(Assert.Single(Dxf.Draw(AImage, 0)).Entity);
		}
	}

}
