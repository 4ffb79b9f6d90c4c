/*
 * Represents one layout, either model space or a paper space, drawn from a paper-space block or
 * from another loaded image. Loaded turns the owner handle into a block record name and finds the
 * block with that name. It keeps that block only if it is marked as special paper space, takes its
 * box, and registers the layout as the model layout, the fallback paper layout or an extra layout.
 * Iterate resets the converter's parameters and then draws one of three things: that block, the
 * converter's own entities, or the cADImage converter with its state saved and restored around the
 * call.
 */
namespace DXFImport
{
	public class DXFLayout : DXFEntity
	{
		#region Fields
		public FRect box;
		public object cADImage;
		/// <summary>
		/// True only when a kept paper-space block has a bad box.
		/// </summary>
		bool isEmpty;
		public string name;
		public DXFBlock paperSpaceBlock;
		public string paperSpaceName;
		public string paperSpaceHandle;
		public DXFMatrix rotMatrix;
		#endregion
		#region Methods
		#region Properties

		public bool IsModel
		{
			get
			{
				return this.GetIsModel();
			}
		}

		public override FRect Box
		{
			get
			{
				return this.box;
			}
		}

		#endregion

		#region Constructors

		public DXFLayout() : base()
		{
			// The box stays a bad rect until Loaded copies it from a paper-space block.
			this.box = DXFConst.BadRect();
			this.isEmpty = false;
			this.name = DXFConst.sModel;
			this.paperSpaceBlock = null;
			this.paperSpaceName = DXFConst.sModelSpace;
			this.rotMatrix = new DXFMatrix();
			this.rotMatrix.IdentityMat();

		}
		public void SetRotMatrix(DXFMatrix ARotMatrix)
		{
			this.rotMatrix = ARotMatrix;
		}
		public DXFLayout(bool AModelSpace) : this()
		{
			// this -- model space.
			if (!AModelSpace)
			{
				// layout.
				this.name = DXFConst.sLayout;
				this.paperSpaceName = DXFConst.sPaperSpace;
			}
		}

		#endregion

		public void Iterate(DXFConverter AConverter, CADEntityProc Proc)
		{
			// Clearing insert keeps entities from being treated as inside a block insertion;
			// DXFAttdef.Invoke checks this.
			AConverter.fParams.insert = null;
			AConverter.fParams.color = DXFConst.clByLayer;
			// Fix scale for layout box.
			AConverter.fParams.scale.X = 1;
			AConverter.fParams.scale.Y = 1;
			if (this.cADImage == null)
			{// iterate block entities:
				if (this.paperSpaceBlock == null)
				{
					// Without a paper-space block, the converter's own entities are drawn.
					AConverter.Iterate(Proc, AConverter.fParams);
				}
				else
				{
					this.paperSpaceBlock.Iterate(AConverter, Proc);
				}
			}
			else
			{// Iterate layout of cADImage:
				// The caller's parameters are cloned before the nested converter iterates with
				// them, and a fresh clone of the saved copy replaces them afterwards. The nested
				// converter draws as model space using this converter's viewport and auto insert
				// settings, and its own values are put back once it finishes.
				CADIterate Save = (CADIterate) AConverter.fParams.Clone();
				bool SavePaperSpace = ((DXFImage) this.cADImage).converter.isPaperSpace;
				FRect SaveViewPortRect;
				bool SaveViewPortCut, SaveAutoInsert;
				//save state of '...converter'
				SaveViewPortRect = ((DXFImage) this.cADImage).converter.viewPortRect;
				SaveViewPortCut = ((DXFImage) this.cADImage).converter.viewPortCut;
				SaveAutoInsert = ((DXFImage) this.cADImage).converter.autoInsert;
				((DXFImage) this.cADImage).converter.isPaperSpace = false;
				((DXFImage) this.cADImage).converter.viewPortRect = AConverter.viewPortRect;
				((DXFImage) this.cADImage).converter.viewPortCut = AConverter.viewPortCut;
				((DXFImage) this.cADImage).converter.autoInsert = AConverter.autoInsert;

				((DXFImage) this.cADImage).converter.Iterate(Proc, AConverter.fParams);

				// restore:
				AConverter.fParams = (CADIterate) Save.Clone();
				((DXFImage) this.cADImage).converter.isPaperSpace = SavePaperSpace;
				((DXFImage) this.cADImage).converter.viewPortRect = SaveViewPortRect;
				((DXFImage) this.cADImage).converter.viewPortCut = SaveViewPortCut;
				((DXFImage) this.cADImage).converter.autoInsert = SaveAutoInsert;
			}
		}
		bool GetIsModel()
		{
			// paperSpaceName is upper-cased before the comparison, so its case does not matter.
			return this.paperSpaceName.ToUpper() == DXFConst.sModelSpace;
		}
		/// <summary>
		/// Returns the first block whose upper-cased name equals AName exactly, or null if none
		/// matches.
		/// </summary>
		DXFBlock FindPaperSpaceBlock(string AName, DXFConverter AConverter)
		{
			int I;
			DXFBlock ADXFBlock;
			for (I = 0; I < AConverter.blocks.entities.Count; I++)
			{
				ADXFBlock = (DXFBlock) AConverter.blocks.entities[I];
				if (ADXFBlock.name.ToUpper() == AName)
				{
					return ADXFBlock;
				}
			}
			return null;
		}
		public override void Loaded(DXFConverter AConverter)
		{
			if (this.paperSpaceBlock == null)
			{
				// Without a preset block, the owner handle from code 330 names the block record to
				// look up.
				this.paperSpaceName = AConverter.BlockRecordNameByHandle(this.paperSpaceHandle).Trim();
				this.paperSpaceBlock = this.FindPaperSpaceBlock(this.paperSpaceName, AConverter);
			}
			else
			{
				this.paperSpaceName = this.paperSpaceBlock.name.Trim();
			}
			// A block not marked as special paper space is dropped, which sends the layout to the
			// model or SetPaperLayout branch below.
			if ((this.paperSpaceBlock != null) && !this.paperSpaceBlock.SpecPaperSpace)
			{
				this.paperSpaceBlock = null;
			}
			if (this.paperSpaceBlock != null)
			{
				this.box = this.paperSpaceBlock.box;
				this.isEmpty = DXFConst.IsBadRect(this.paperSpaceBlock.box);
			}
			// Model layouts take priority even when a block was found. A paper layout without a
			// block goes to SetPaperLayout, and every other layout is appended to layouts.
			if (this.GetIsModel())
			{
				AConverter.SetModelLayout(this);
			}
			else if (this.paperSpaceBlock == null)
			{// special case.
				AConverter.SetPaperLayout(this);
			}
			else
			{
				AConverter.layouts.Add(this);

			}
			base.Loaded(AConverter);

		}
		public override void ReadProperty(DXFConverter AConverter)
		{
			// The base reader sees every code first; this switch then adds the layout name and
			// owner handle.
			base.ReadProperty(AConverter);
			switch (AConverter.code)
			{
				case 1:
					this.name = AConverter.fValue;
					break;
				case 330: // This entity is owned by a table or object.
					this.paperSpaceHandle = AConverter.fValue;
					break;
				case 72:
					// unknown yet
					break;
			}
		}
		#endregion

	}

}
