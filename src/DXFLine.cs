/*
 * A line from point to point1 with a thickness, filled one pair at a time; codes it does not know
 * go on to DXFEntity.
 */
namespace DXFImport
{
	public class DXFLine : DXFEntity
	{
		#region Fields
		public SFPoint point;
		public SFPoint point1;
		public float thickness;
		#endregion
		#region Methods
		#region Properties

		// Box of point and point1 only; solids add their thickness to it.
		public override FRect Box
		{
			get
			{
				FRect AResult = DXFConst.BadRect();
				DXFConst.ExpandFRect(ref AResult, this.point);
				DXFConst.ExpandFRect(ref AResult, this.point1);
				return AResult;
			}
		}

		#endregion

		public override void ReadProperty(DXFConverter AConverter)
		{
			switch (AConverter.code)
			{
				case 10: this.point.X = AConverter.FloatValue;
					break;
				case 20: this.point.Y = AConverter.FloatValue;
					break;
				case 30: this.point.Z = AConverter.FloatValue;
					break;
				case 11: this.point1.X = AConverter.FloatValue;
					break;
				case 21: this.point1.Y = AConverter.FloatValue;
					break;
				case 31: this.point1.Z = AConverter.FloatValue;
					break;
				case 39: this.thickness = AConverter.FloatValue;
					break;
				default:
					base.ReadProperty(AConverter);
					break;
			}
		}
		// Widens a box by thickness along the extrusion direction.
		protected void AddThick(ref FRect ARect)
		{
			// Both corners are copied into the array first, so each moves from where it started: a
			// box with Z 0 to 0, thickness 5 and extrusion 0,0,1 ends with topLeft.Z 5.
			foreach (SFPoint ACorner in new SFPoint[] { ARect.topLeft, ARect.bottomRight })
			{
				DXFConst.ExpandFRect(ref ARect, new SFPoint(ACorner.X + this.thickness * this.extrusion.X,
					ACorner.Y + this.thickness * this.extrusion.Y, ACorner.Z + this.thickness * this.extrusion.Z));
			}
		}
		/// <summary>
		/// Reports just the two end points whatever Full is, and without thickness, so a box built
		/// by BoxOf gets no thickness from it.
		/// </summary>
		public override bool GetBoxPoints(FPointProc Proc, bool Full)
		{
			Proc(this.point);
			Proc(this.point1);
			return true;
		}
		#endregion
	}

}
