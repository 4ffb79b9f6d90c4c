/*
 * External reference that loads another DXF file into its own DXFImage and draws that image in
 * place. AddCADImage builds the image from converter.gr, so converter must already be set. It
 * tries the given path and then the bare file name, and returns false when the file is missing,
 * not .DXF, or fails to load. Loaded takes the box from layout 0 and copies line scale and curve
 * part counts into the nested converter. Invoke draws through the nested converter, saving and
 * restoring its settings and the caller's parameters.
 */
namespace DXFImport
{
	public class DXFXRef : DXFEntity
	{

		#region Fields

		FRect box;
		object cADImage;
		string name;
		string path;
		#endregion
		#region Methods
		#region Properties

		public override FRect Box
		{
			get
			{
				return this.box;
			}
		}

		#endregion

		public override void Loaded(DXFConverter AConverter)
		{

			base.Loaded(AConverter);
			this.converter = AConverter;
			// The box stays a bad rect unless the loaded image has a layout 0.
			this.box = DXFConst.BadRect();
			if (this.cADImage != null)
			{
				if (((DXFImage) this.cADImage).GetLayout(0) != null)
				{
					this.box = ((DXFImage) this.cADImage).GetLayout(0).Box;
				}
				// copy
				((DXFImage) this.cADImage).converter.lScale = AConverter.lScale;
				((DXFImage) this.cADImage).converter.numberOfPartsInSpline = AConverter.numberOfPartsInSpline;
				((DXFImage) this.cADImage).converter.numberOfPartsInCircle = AConverter.numberOfPartsInCircle;
			}
		}
		public bool AddCADImage(string AFilePath)
		{
			System.IO.FileInfo AFileInfo;
			string ADirectoryName;
			this.path = AFilePath;
			this.cADImage = null;
			AFileInfo = new System.IO.FileInfo(this.path);
			// try to path.
			if (!System.IO.File.Exists(this.path))
			{
				// Falls back to the bare file name, which File.Exists resolves against the current
				// working directory.
				this.path = AFileInfo.Name;
				if (!System.IO.File.Exists(this.path))
				{
					return false;
				}
			}
			// dxf or dwg?
			if (AFileInfo.Extension.ToUpper() == ".DXF")
			{
				// Only a .DXF extension, in any case, creates an image; any other extension leaves
				// cADImage null and returns false.
				this.cADImage = new DXFImage(this.converter.gr);
			}
			if (this.cADImage == null)
			{
				return false;
			}
			//
			((DXFImage) this.cADImage).isWithoutBorder = true;
			// Get path:
			try
			{
				ADirectoryName = AFileInfo.DirectoryName;
			}
			catch
			{
				return false;
			}
			// Load:
			try
			{
				((DXFImage) this.cADImage).Load(this.path);
				((DXFImage) this.cADImage).CurrentLayout = ((DXFImage) this.cADImage).GetLayout(0);
			}
			catch
			{
				return false;
			}
			// Replace removes case-sensitive ".dxf" text, so "plan.dxf" gives "plan".
			this.name = AFileInfo.Name.Replace(".dxf", "");
			return true;
		}
		public override void Invoke(DXFConverter AConverter, CADEntityProc Proc)
		{
			CADIterate Save;
			bool SaveViewPortCut, SaveAutoInsert;
			int SavePaperSpace;
			// Nothing is drawn when no image was loaded.
			if (this.cADImage == null)
			{
				return;
			}
			// asume insert draw entities.
			// save state.
			Save = AConverter.fParams;

			//save state of '...converter'
			SavePaperSpace = ((DXFImage) this.cADImage).converter.paperSpace;
			// The nested converter's paper space, viewport and auto insert values are saved, then
			// set to the caller's values for drawing, and put back after iterating.
			FRect SaveViewPortRect;
			SaveViewPortRect = ((DXFImage) this.cADImage).converter.viewPortRect;
			SaveViewPortCut = ((DXFImage) this.cADImage).converter.viewPortCut;
			SaveAutoInsert = ((DXFImage) this.cADImage).converter.autoInsert;
			((DXFImage) this.cADImage).converter.paperSpace = 0;
			((DXFImage) this.cADImage).converter.viewPortRect = AConverter.viewPortRect;
			((DXFImage) this.cADImage).converter.viewPortCut = AConverter.viewPortCut;
			((DXFImage) this.cADImage).converter.autoInsert = AConverter.autoInsert;
			// iterate.
			((DXFImage) this.cADImage).converter.Iterate(Proc, AConverter.fParams);

			// restore:
			AConverter.fParams = Save;
			((DXFImage) this.cADImage).converter.paperSpace = SavePaperSpace;
			((DXFImage) this.cADImage).converter.viewPortRect = SaveViewPortRect;
			((DXFImage) this.cADImage).converter.viewPortCut = SaveViewPortCut;
			((DXFImage) this.cADImage).converter.autoInsert = SaveAutoInsert;
		}
		#endregion
	}

}
