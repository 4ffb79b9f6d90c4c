namespace DXFImport
{
	public class DXFVport : DXFEntity
	{

		#region Fields
		public string name;
		#endregion
		#region Methods
		public override void Loaded(DXFConverter AConverter)
		{
			base.Loaded(AConverter);
			// After the active VPORT loads, later ones no longer overwrite converter view settings.
			if (this.name == DXFConst.sActiveVPort)
			{
				AConverter.isHaveActiveVPort = true;
			}
		}
		public override void ReadProperty(DXFConverter AConverter)
		{
			switch (AConverter.code)
			{
				case 2: // Name
					{
						// Upper-cased so it matches the upper-case active viewport name.
						this.name = AConverter.fValue.ToUpper();
						break;
					}
				default:
					{
						break;
					}
			}

			// Only the active viewport, and only before an active one has loaded, sets the converter's
			// view direction, angle and circle zoom.
			if (this.name == DXFConst.sActiveVPort && !AConverter.isHaveActiveVPort)
			{
				switch (AConverter.code)
				{
					case 16: // (3 numbers): Direction from target point to camera
						AConverter.vPort.X = AConverter.FloatValue;
						break;
					case 26:
						AConverter.vPort.Y = AConverter.FloatValue;
						break;
					case 36:
						AConverter.vPort.Z = AConverter.FloatValue;
						break;
					case 51:
						AConverter.angle = AConverter.FloatValue;
						break;
					case 72:
						AConverter.circleZoomPercent = AConverter.IntValue;
						break;
				}
			}
		}
		#endregion
	}

}
