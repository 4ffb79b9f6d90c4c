/*
 * Block record table item that adds nothing to DXFPenTableItem.
 */
namespace DXFImport
{
	public class DXFBlockRecord : DXFPenTableItem
	{
	}

}
