using System.Collections.Generic;

namespace DXFImport
{
	// Dash pattern of a line type.
	public class sgLines
	{
		#region Fields
		public List<float> ticks = new List<float>();
		#endregion
	}

}
