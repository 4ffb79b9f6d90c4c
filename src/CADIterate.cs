namespace DXFImport
{
	// Parameters of an iteration: the insert being drawn and the transform to world coordinates.
	public class CADIterate
	{
		#region Fields
		public DXFInsert insert;
		public int color = DXFConst.clByLayer;
		public SFPoint scale = new SFPoint(1, 1, 1);
		public DXFMatrix matrix = new DXFMatrix();
		#endregion
		#region Methods
		public CADIterate()
		{
			this.matrix.IdentityMat();
		}
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}

}
