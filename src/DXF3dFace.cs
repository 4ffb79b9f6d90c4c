/*
 * Reads a 3D face the way a solid is read, and also keeps group code 70 as integer flags.
 */
namespace DXFImport
{
	// '3dFace'.


	public class DXF3dFace : DXFSolid
	{

		#region Fields
		public int flags;
		#endregion

		#region Methods
		public override void ReadProperty(DXFConverter AConverter)
		{
			base.ReadProperty(AConverter);
			if (AConverter.code == 70)
			{
				this.flags = AConverter.IntValue;
			}
		}
		#endregion

	}


}
