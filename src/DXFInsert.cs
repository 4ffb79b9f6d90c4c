/*
 * Reads an INSERT's block name, placement, scale factors and rotation, and draws the named block
 * there. The block is looked up through the converter saved while reading, then cached. While no
 * block of that name exists, drawing hands on nothing and box points report false. Invoke stacks
 * this insert's transform on the converter's current parameters for the block's iteration, then
 * restores them.
 */
using System;

namespace DXFImport
{
	// Draws a block where it is placed.
	public class DXFInsert : DXFEntity
	{
		#region Fields
		public string name = "";
		public SFPoint point;
		public SFPoint scale = new SFPoint(1, 1, 1);
		public float angle;
		// Looks the block up when it is first needed: a block may be defined after its insert.
		public DXFConverter resolveConverter;
		DXFBlock block;
		#endregion
		#region Methods
		#region Properties

		public DXFBlock Block
		{
			get
			{
				// A failed lookup leaves block null, so the next get searches again.
				if (this.block == null && this.resolveConverter != null)
				{
					this.block = this.resolveConverter.BlockByName(this.name);
				}
				return this.block;
			}
		}

		public override FRect Box
		{
			get
			{
				return DXFConst.BoxOf(new DXFEntity[] { this });
			}
		}

		#endregion

		public override void ReadProperty(DXFConverter AConverter)
		{
			this.resolveConverter = AConverter;
			switch (AConverter.code)
			{
				case 2: this.name = AConverter.fValue;
					break;
				case 10: this.point.X = AConverter.FloatValue;
					break;
				case 20: this.point.Y = AConverter.FloatValue;
					break;
				case 30: this.point.Z = AConverter.FloatValue;
					break;
				case 41: this.scale.X = AConverter.FloatValue;
					break;
				case 42: this.scale.Y = AConverter.FloatValue;
					break;
				case 43: this.scale.Z = AConverter.FloatValue;
					break;
				case 50: this.angle = AConverter.FloatValue;
					break;
				default:
					base.ReadProperty(AConverter);
					break;
			}
		}
		// Takes block coordinates from the base point, scales them, turns them about Z and moves
		// them to point.
		DXFMatrix GetMatrix(DXFBlock ABlock)
		{
			DXFMatrix AResult = new DXFMatrix();
			double ARadians = this.angle * Math.PI / 180;
			float ACos = (float) Math.Cos(ARadians), ASin = (float) Math.Sin(ARadians);
			AResult.M[0, 0] = this.scale.X * ACos;
			AResult.M[0, 1] = this.scale.X * ASin;
			AResult.M[1, 0] = -this.scale.Y * ASin;
			AResult.M[1, 1] = this.scale.Y * ACos;
			AResult.M[2, 2] = this.scale.Z;
			// Example: angle 90, scale 1, base (1,0,0), point (5,5,0): the base turns to (0,1,0),
			// so the offset is (5,4,0) and the base lands on point.
			SFPoint ABase = AResult.PtXMat(ABlock.basePoint);
			AResult.M[3, 0] = this.point.X - ABase.X;
			AResult.M[3, 1] = this.point.Y - ABase.Y;
			AResult.M[3, 2] = this.point.Z - ABase.Z;
			return AResult;
		}
		public override void Invoke(DXFConverter AConverter, CADEntityProc Proc)
		{
			DXFBlock ABlock = this.Block;
			if (ABlock == null)
			{
				return;
			}
			// A clone leaves the caller's parameters untouched; restoring Save lets later entities
			// see the outer transform.
			CADIterate Save = AConverter.fParams;
			AConverter.fParams = (CADIterate) Save.Clone();
			AConverter.fParams.insert = this;
			// This insert's transform applies first, then the outer one, so nested inserts end in
			// world coordinates.
			AConverter.fParams.matrix = this.GetMatrix(ABlock).MatXMat(Save.matrix);
			ABlock.Iterate(AConverter, Proc);
			AConverter.fParams = Save;
		}
		// The points that the block's entities report, moved to where the block is placed.
		public override bool GetBoxPoints(FPointProc Proc, bool Full)
		{
			DXFBlock ABlock = this.Block;
			if (ABlock == null)
			{
				return false;
			}
			DXFMatrix AMatrix = this.GetMatrix(ABlock);
			bool AResult = false;
			foreach (DXFEntity AEntity in ABlock.entities)
			{
				// Children report all eight corners, since a turned box's extremes need not be two
				// opposite corners; true when any child reported.
				AResult |= AEntity.GetBoxPoints(delegate(SFPoint APoint) { Proc(AMatrix.PtXMat(APoint)); }, true);
			}
			return AResult;
		}
		#endregion
	}

}
