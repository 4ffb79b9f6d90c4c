namespace DXFImport
{
	// Dimension style table entry; adds nothing to the pen table item it derives from.
	public class DXFDimensionStyle : DXFPenTableItem
	{
	}

}
