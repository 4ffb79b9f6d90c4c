/*
 * A single-line text whose fields are set one group code at a time by ReadProperty; codes it does
 * not know go on to DXFEntity.
 */
namespace DXFImport
{
	public class DXFText : DXFEntity
	{
		#region Fields
		public string text = "";
		public string style;
		public SFPoint point;
		public SFPoint point1;
		public float height;
		public float scale = 1;
		public float rotation;
		public float obliqueAngle;
		public bool backward;
		public bool upsideDown;
		public byte hAlign;
		public byte vAlign;
		public float xscale = 1;
		#endregion
		#region Methods
		public override void ReadProperty(DXFConverter AConverter)
		{
			switch (AConverter.code)
			{
				// Code 1 holds the string itself; it stays empty when no code 1 comes.
				case 1: this.text = AConverter.fValue;
					break;
				case 7: this.style = AConverter.fValue;
					break;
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
				case 40: this.height = AConverter.FloatValue;
					break;
				case 41: this.scale = AConverter.FloatValue;
					break;
				case 50: this.rotation = AConverter.FloatValue;
					break;
				case 51: this.obliqueAngle = AConverter.FloatValue;
					break;
				// Generation flags: bit 2 mirrors in X, bit 4 in Y.
				case 71:
					// IntValue is parsed once per bit; 71 6 sets both, since 6 holds bits 2 and 4.
					this.backward = (AConverter.IntValue & 2) != 0;
					this.upsideDown = (AConverter.IntValue & 4) != 0;
					break;
				// ByteValue casts the parsed int, so only its low eight bits are kept.
				case 72: this.hAlign = AConverter.ByteValue;
					break;
				case 73: this.vAlign = AConverter.ByteValue;
					break;
				default:
					base.ReadProperty(AConverter);
					break;
			}
		}
		#endregion
	}

}
