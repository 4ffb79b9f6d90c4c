namespace DXFImport
{
	// A 3D box: topLeft holds the least X, greatest Y and greatest Z, bottomRight the others.
	public struct FRect
	{
		#region Fields
		public SFPoint topLeft;
		public SFPoint bottomRight;
		#endregion
	}

}
