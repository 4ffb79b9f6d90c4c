namespace DXFImport
{
	// Receives each entity that is drawn.
	public delegate void CADEntityProc(DXFEntity AEntity);

}
