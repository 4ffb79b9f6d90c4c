namespace DXFImport
{
	// Affine 3D transform: a point (x, y, z, 1) times the rows of M.
	public class DXFMatrix
	{
		#region Fields
		public float[,] M = new float[4, 3];
		#endregion
		#region Methods
		public void IdentityMat()
		{
			this.M = new float[4, 3];
			this.M[0, 0] = 1;
			this.M[1, 1] = 1;
			this.M[2, 2] = 1;
		}
		public SFPoint PtXMat(SFPoint APoint)
		{
			float[] AResult = new float[3];
			for (int I = 0; I < 3; I++)
			{
				AResult[I] = APoint.X * this.M[0, I] + APoint.Y * this.M[1, I] + APoint.Z * this.M[2, I] + this.M[3, I];
			}
			return new SFPoint(AResult[0], AResult[1], AResult[2]);
		}
		// The transform that applies this one, then AMatrix.
		public DXFMatrix MatXMat(DXFMatrix AMatrix)
		{
			DXFMatrix AResult = new DXFMatrix();
			for (int I = 0; I < 4; I++)
			{
				for (int J = 0; J < 3; J++)
				{
					AResult.M[I, J] = this.M[I, 0] * AMatrix.M[0, J] + this.M[I, 1] * AMatrix.M[1, J] + this.M[I, 2] * AMatrix.M[2, J];
				}
			}
			for (int J = 0; J < 3; J++)
			{
				AResult.M[3, J] += AMatrix.M[3, J];
			}
			return AResult;
		}
		#endregion
	}

}
