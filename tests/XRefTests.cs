/*
 * Checks that external reference blocks, and layouts given another image, draw that image's model
 * space.
 */
using System.IO;
using DXFImport;
using Xunit;

namespace DXFImport.Tests
{
	public class XRefTests
	{
		static readonly string Sub = Dxf.Write("0 LINE, 11 3, 21 4, 0 LINE, 67 1, 11 9, 0 EOF");
		static readonly string Note = Dxf.Write("0 EOF", "note.txt");

		[Fact]
		public void DrawsTheModelSpaceOfAReferencedFile()
		{
			// GONE's file is missing and TXT's holds only EOF; the load still succeeds and neither
			// draws anything.
			DXFImage AImage = Dxf.Load("0 BLOCK, 2 SUB, 70 4, 1 " + Sub + ", 0 ENDBLK, 0 BLOCK, 2 GONE, 70 4, 1 " + Path.Combine(Dxf.Folder, "gone.dxf")
				+ ", 0 ENDBLK, 0 BLOCK, 2 TXT, 70 4, 1 " + Note + ", 0 ENDBLK, 0 INSERT, 2 SUB, 10 5, 20 5, 0 INSERT, 2 GONE, 0 INSERT, 2 TXT, 0 EOF");
			var ADrawn = Assert.Single(Dxf.Draw(AImage, 0));
			Dxf.Line(ADrawn, 5, 5, 8, 9);
			Assert.Same(AImage.converter.entities.entities[0], ADrawn.Params.insert);
			Dxf.Point(5, 9, 0, AImage.GetLayout(0).Box.topLeft);
			Dxf.Point(8, 5, 0, AImage.GetLayout(0).Box.bottomRight);
		}

		[Fact]
		public void ALayoutDrawsTheModelSpaceOfTheImageItIsGiven()
		{
			DXFImage AImage = Dxf.Load("0 EOF"), ASub = new DXFImage(null);
			ASub.Load(Sub);
			ASub.CurrentLayout = ASub.GetLayout(1);
			AImage.GetLayout(1).cADImage = ASub;
			Dxf.Line(Assert.Single(Dxf.Draw(AImage, 1)), 0, 0, 3, 4);
			// Drawing leaves ASub in paper space, where it was set.
			Assert.True(ASub.converter.isPaperSpace);
		}
	}

}
