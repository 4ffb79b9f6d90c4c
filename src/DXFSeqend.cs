/*
 * Sequence end entity that adds nothing to DXFEntity.
 */
namespace DXFImport
{
	public class DXFSeqend : DXFEntity
	{
	}

}
