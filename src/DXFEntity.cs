namespace DXFImport
{
	// Base of all entities, tables and objects read from a DXF file.
	public class DXFEntity
	{
		#region Fields
		public DXFConverter converter;
		public string handle;
		public string layer;
		public int color = DXFConst.clByLayer;
		public int paperSpace;
		public bool visibility = true;
		public SFPoint extrusion = new SFPoint(0, 0, 1);
		#endregion
		#region Methods
		#region Properties

		// Extents; a bad rectangle when the entity has none.
		public virtual FRect Box
		{
			get
			{
				return DXFConst.BadRect();
			}
		}

		#endregion

		public virtual void ReadProperty(DXFConverter AConverter)
		{
			switch (AConverter.code)
			{
				case 5: this.handle = AConverter.fValue;
					break;
				case 8: this.layer = AConverter.fValue;
					break;
				case 62: this.color = AConverter.IntValue;
					break;
				case 67: this.paperSpace = AConverter.IntValue;
					break;
				case 210: this.extrusion.X = AConverter.FloatValue;
					break;
				case 220: this.extrusion.Y = AConverter.FloatValue;
					break;
				case 230: this.extrusion.Z = AConverter.FloatValue;
					break;
			}
		}
		public virtual void Loaded(DXFConverter AConverter)
		{
		}
		// Hands the entity to Proc when it is visible.
		public virtual void Invoke(DXFConverter AConverter, CADEntityProc Proc)
		{
			if (this.visibility)
			{
				Proc(this);
			}
		}
		// Reports the corners of Box, all eight when Full, else two opposite ones; false when
		// Box is bad.
		public virtual bool GetBoxPoints(FPointProc Proc, bool Full)
		{
			FRect ABox = this.Box;
			if (DXFConst.IsBadRect(ABox))
			{
				return false;
			}
			for (int I = 0; I < (Full ? 8 : 2); I++)
			{
				int ACorner = Full ? I : I * 7;
				Proc(new SFPoint((ACorner & 1) == 0 ? ABox.topLeft.X : ABox.bottomRight.X,
					(ACorner & 2) == 0 ? ABox.topLeft.Y : ABox.bottomRight.Y,
					(ACorner & 4) == 0 ? ABox.topLeft.Z : ABox.bottomRight.Z));
			}
			return true;
		}
		#endregion
	}

}
