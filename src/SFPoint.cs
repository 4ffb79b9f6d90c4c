namespace DXFImport
{
	// A point or vector in 3D.
	public struct SFPoint
	{
		#region Fields
		public float X;
		public float Y;
		public float Z;
		#endregion
		#region Methods
		public SFPoint(float AX, float AY, float AZ)
		{
			this.X = AX;
			this.Y = AY;
			this.Z = AZ;
		}
		#endregion
	}

}
