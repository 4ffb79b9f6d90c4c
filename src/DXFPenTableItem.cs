namespace DXFImport
{
	// An entry of a table, known by its name.
	public class DXFPenTableItem : DXFEntity
	{
		#region Fields
		public string name = "";
		#endregion
		#region Methods
		public override void ReadProperty(DXFConverter AConverter)
		{
			if (AConverter.code == 2)
			{
				this.name = AConverter.fValue;
			}
			else
			{
				base.ReadProperty(AConverter);
			}
		}
		#endregion
	}

}
