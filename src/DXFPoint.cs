/*
 * Zero-length line: loading copies point into point1, and bounds report only that one point.
 */
namespace DXFImport
{
	public class DXFPoint : DXFLine
	{

		public override void Loaded(DXFConverter AConverter)
		{
			this.point1 = this.point;
			base.Loaded(AConverter);
		}
		public override bool GetBoxPoints(FPointProc Proc, bool Full)
		{
			Proc.Invoke(this.point);
			return true;
		}
	}

}
