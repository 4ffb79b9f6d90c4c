/*
 * Checks how LAYOUT objects become layouts: each is placed by the block record its last 330 handle
 * names, and each is drawn with the entities and box of its space.
 */
using System.Linq;
using DXFImport;
using Xunit;

namespace DXFImport.Tests
{
	public class LayoutTests
	{
		/// <summary>
		/// Handles of the model, first paper and second paper space records.
		/// </summary>
		const string Records = "0 BLOCK_RECORD, 5 1F, 2 *Model_Space, 0 BLOCK_RECORD, 5 1B, 2 *Paper_Space, 0 BLOCK_RECORD, 5 2A, 2 *Paper_Space0,";
		const string Entities = " 0 LINE, 11 1, 21 1, 0 LINE, 67 1, 11 2, 21 2, 0 EOF";

		[Fact]
		public void GivesEachLayoutItsEntitiesAndBox()
		{
			// Sheet B points at *Paper_Space0, so it draws that block's line, not the entities
			// marked 67 1.
			DXFImage AImage = Dxf.Load(Records + " 0 BLOCK, 2 *Model_Space, 0 ENDBLK, 0 BLOCK, 2 *Paper_Space, 0 ENDBLK,"
				+ " 0 BLOCK, 2 *Paper_Space0, 0 LINE, 11 3, 21 3, 0 ENDBLK, 0 LAYOUT, 330 1A, 1 Model, 330 1F,"
				+ " 0 LAYOUT, 330 1A, 1 Sheet A, 330 1B, 0 LAYOUT, 330 1A, 1 Sheet B, 330 2A," + Entities);
			Assert.Equal(new[] { "Model", "Sheet A", "Sheet B" }, Enumerable.Range(0, 3).Select(I => AImage.GetLayout(I).name));
			Assert.True(AImage.GetLayout(0).IsModel);
			Assert.Null(AImage.GetLayout(3));
			var AModel = Assert.Single(Dxf.Draw(AImage, 0));
			Dxf.Line(AModel, 0, 0, 1, 1);
			Assert.Equal((1f, 1f), (AModel.Params.scale.X, AModel.Params.scale.Y));
			Dxf.Line(Assert.Single(Dxf.Draw(AImage, 1)), 0, 0, 2, 2);
			Dxf.Line(Assert.Single(Dxf.Draw(AImage, 2)), 0, 0, 3, 3);
			Dxf.Point(3, 0, 0, AImage.GetLayout(2).Box.bottomRight);
			// The model box holds only the unmarked line, 0,0–1,1.
			Dxf.Point(1, 0, 0, AImage.GetLayout(0).Box.bottomRight);
		}

		[Fact]
		public void AFileWithoutLayoutsHasTheTwoDefaultOnes()
		{
			DXFImage AImage = Dxf.Load(Entities);
			// Without LAYOUT objects the converter's two defaults remain.
			Assert.Equal(("Model", true, "Layout1", false), (AImage.GetLayout(0).name, AImage.GetLayout(0).IsModel, AImage.GetLayout(1).name, AImage.GetLayout(1).IsModel));
			Assert.Null(AImage.GetLayout(2));
			Dxf.Line(Assert.Single(Dxf.Draw(AImage, 1)), 0, 0, 2, 2);
			Dxf.Point(0, 2, 0, AImage.GetLayout(1).Box.topLeft);
		}

		[Fact]
		public void ALayoutWhoseHandleNamesNoBlockRecordShowsPaperSpace()
		{
			// Handle 99 names no record, so Lost takes the paper slot and no third layout appears.
			DXFImage AImage = Dxf.Load(Records + " 0 LAYOUT, 1 Lost, 330 99," + Entities);
			Assert.Equal(("Lost", null), (AImage.GetLayout(1).name, AImage.GetLayout(2)));
			Dxf.Line(Assert.Single(Dxf.Draw(AImage, 1)), 0, 0, 2, 2);
		}
	}

}
