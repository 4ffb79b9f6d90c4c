/*
 * Reads a dimension into its definition points, flags and style, while the geometry stays in the
 * inherited insert. Each group code passes through two switches. The first fills the dimension
 * fields. The second forwards only codes 2, 8, 62, 67 and 210/220/230 to the insert reader and
 * takes code 54 as the angle. Codes 15 to 19 and 25 to 29 are consumed with no effect, and any
 * code in neither switch is dropped.
 */
namespace DXFImport
{
	// Dimension represented in only one entity.


	public class DXFDimension : DXFInsert
	{

		#region Fields
		public SFPoint defPoint;
		public byte flags;
		public SFPoint linDefPoint1;
		public SFPoint linDefPoint2;
		public SFPoint middlePoint;
		public DXFDimensionStyle dimStyle = null;
		#endregion
		#region Methods
		public override void ReadProperty(DXFConverter AConverter)
		{
			// Stored on every call, before any code is handled.
			this.resolveConverter = AConverter;
			switch (AConverter.code)
			{
				case 3:
					// The style is looked up by the trimmed name from code 3 and may come back
					// null.
					this.dimStyle = AConverter.DimensionStyleByName(AConverter.fValue.Trim());
					break;
				case 10: this.defPoint.X = AConverter.FloatValue;
					break;
				case 20: this.defPoint.Y = AConverter.FloatValue;
					break;
				case 30: this.defPoint.Z = AConverter.FloatValue;
					break;
				case 11: this.middlePoint.X = AConverter.FloatValue;
					break;
				case 21: this.middlePoint.Y = AConverter.FloatValue;
					break;
				case 31: this.middlePoint.Z = AConverter.FloatValue;
					break;
				// Codes 12/22/32 set the inherited point, which makes it the insertion point of the
				// dimension block.
				case 12: this.point.X = AConverter.FloatValue;
					break;
				case 22: this.point.Y = AConverter.FloatValue;
					break;
				case 32: this.point.Z = AConverter.FloatValue;
					break;
				case 13: this.linDefPoint1.X = AConverter.FloatValue;
					break;
				case 23: this.linDefPoint1.Y = AConverter.FloatValue;
					break;
				case 33: this.linDefPoint1.Z = AConverter.FloatValue;
					break;
				case 14: this.linDefPoint2.X = AConverter.FloatValue;
					break;
				case 24: this.linDefPoint2.Y = AConverter.FloatValue;
					break;
				case 34: this.linDefPoint2.Z = AConverter.FloatValue;
					break;
				case 70: this.flags = AConverter.ByteValue;
					break;
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
					break;
			}
			switch (AConverter.code)
			{
				case 2:
				case 8:
				case 62:
				case 67:
				case 210:
				case 220:
				case 230:
					// Only these codes reach the insert reader: block name, layer, color, space
					// flag and extrusion.
					base.ReadProperty(AConverter);
					break;
				case 54:
					this.angle = AConverter.FloatValue;
					break;
			}
		}

		/// <summary>
		/// Loading adds nothing to the insert's own loading.
		/// </summary>
		public override void Loaded(DXFConverter AConverter)
		{
			base.Loaded(AConverter);
		}
		#endregion
	}

}
