/*
 * Keeps child entities in read order; Iterate calls each one's Invoke, so hidden entities are
 * skipped and overrides decide what reaches Proc.
 */
using System.Collections.Generic;

namespace DXFImport
{
	// An entity holding other entities.
	public class DXFGroup : DXFEntity
	{
		#region Fields
		public List<DXFEntity> entities = new List<DXFEntity>();
		#endregion
		#region Methods
		public void Iterate(DXFConverter AConverter, CADEntityProc Proc)
		{
			foreach (DXFEntity AEntity in this.entities)
			{
				AEntity.Invoke(AConverter, Proc);
			}
		}
		#endregion
	}

}
