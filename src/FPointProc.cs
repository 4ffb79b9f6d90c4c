namespace DXFImport
{
	// Receives each point of an entity's extents.
	public delegate void FPointProc(SFPoint APoint);

}
