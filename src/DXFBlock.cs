namespace DXFImport
{
	public class DXFBlock : DXFGroup
	{
		#region Fields
		public string name = "";
		public int flags;
		public SFPoint basePoint;
		// Path of the referenced drawing when flags bit 4 makes the block an external reference.
		public string path;
		public FRect box = DXFConst.BadRect();
		#endregion
		#region Methods
		#region Properties

		// True for a layout block other than the active paper space ("*Paper_Space0", …).
		public bool SpecPaperSpace
		{
			get
			{
				string AName = this.name.ToUpper();
				return AName.StartsWith(DXFConst.sPaperSpace) && AName.Length > DXFConst.sPaperSpace.Length;
			}
		}

		#endregion

		public override void ReadProperty(DXFConverter AConverter)
		{
			switch (AConverter.code)
			{
				case 1: this.path = AConverter.fValue;
					break;
				case 2: this.name = AConverter.fValue;
					break;
				case 70: this.flags = AConverter.IntValue;
					break;
				case 10: this.basePoint.X = AConverter.FloatValue;
					break;
				case 20: this.basePoint.Y = AConverter.FloatValue;
					break;
				case 30: this.basePoint.Z = AConverter.FloatValue;
					break;
				default:
					base.ReadProperty(AConverter);
					break;
			}
		}
		// Called at ENDBLK: adds the drawing of an external reference, then sets the box.
		public override void Loaded(DXFConverter AConverter)
		{
			base.Loaded(AConverter);
			if ((this.flags & 4) != 0)
			{
				DXFXRef AXRef = new DXFXRef();
				AConverter.OnCreate(AXRef);
				AXRef.AddCADImage(this.path);
				AXRef.Loaded(AConverter);
				this.entities.Add(AXRef);
			}
			this.box = DXFConst.BoxOf(this.entities);
		}
		#endregion
	}

}
