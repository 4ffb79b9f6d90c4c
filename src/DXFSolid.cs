/*
 * Four-corner entity that extends a line with two more corners, read from codes 12/22/32 and
 * 13/23/33. Its box and box points add these corners to the line's own. When an extrusion is set,
 * loading applies it to all four corners.
 */
namespace DXFImport
{
	public class DXFSolid : DXFLine
	{
		#region Fields
		public SFPoint point2 = new SFPoint();
		public SFPoint point3 = new SFPoint();
		#endregion
		#region Methods
		#region Properties

		public override FRect Box
		{
			get
			{
				FRect AResult = base.Box;

				DXFConst.ExpandFRect(ref AResult, this.point2);
				DXFConst.ExpandFRect(ref AResult, this.point3);
				// Thickness is applied only after all four corners are in the box.
				this.AddThick(ref AResult);
				return AResult;
			}
		}

		#endregion



		public override void ReadProperty(DXFConverter AConverter)
		{
			base.ReadProperty(AConverter);
			switch (AConverter.code)
			{
				case 12: this.point2.X = AConverter.FloatValue;
					break;
				case 13: this.point3.X = AConverter.FloatValue;
					break;
				case 22: this.point2.Y = AConverter.FloatValue;
					break;
				case 23: this.point3.Y = AConverter.FloatValue;
					break;
				case 32: this.point2.Z = AConverter.FloatValue;
					break;
				case 33: this.point3.Z = AConverter.FloatValue;
					break;
			}
		}
		// extrusion for solid.
		public override void Loaded(DXFConverter AConverter)
		{
			// Base loading finishes first, then every corner is extruded with the same direction.
			base.Loaded(AConverter);
			if (DXFConst.Extruded(this.extrusion))
			{
				DXFConst.DoExtrusion(ref this.point, this.extrusion);
				DXFConst.DoExtrusion(ref this.point1, this.extrusion);
				DXFConst.DoExtrusion(ref this.point2, this.extrusion);
				DXFConst.DoExtrusion(ref this.point3, this.extrusion);
			}
		}
		public override bool GetBoxPoints(FPointProc Proc, bool Full)
		{
			bool AResult = base.GetBoxPoints(Proc, Full);
			Proc.Invoke(this.point2);
			Proc.Invoke(this.point3);
			return AResult;
		}
		#endregion
	}

}
