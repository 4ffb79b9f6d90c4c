/*
 * Line type table item that collects each group code 49 value, in file order, as a tick of its
 * line pattern.
 */
namespace DXFImport
{
	public class DXFLineType : DXFPenTableItem
	{

		#region Fields
		public sgLines lines;
		#endregion
		#region Methods
		public DXFLineType() : base()
		{
			this.lines = new sgLines();
		}
		public override void ReadProperty(DXFConverter AConverter)
		{
			base.ReadProperty(AConverter);
			if (AConverter.code == 49)
			{
				this.lines.ticks.Add(AConverter.FloatValue);
			}
		}
		#endregion
	}

}
