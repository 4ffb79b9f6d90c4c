namespace DXFImport
{
	// A drawing that a caller makes and loads.
	public class DXFImage
	{
		#region Fields
		public DXFConverter converter = new DXFConverter();
		public bool isWithoutBorder;
		DXFLayout currentLayout;
		#endregion
		#region Methods
		#region Properties

		// Setting it makes the converter iterate the space of that layout.
		public DXFLayout CurrentLayout
		{
			get
			{
				return this.currentLayout;
			}
			set
			{
				this.currentLayout = value;
				this.converter.isPaperSpace = !value.IsModel;
			}
		}

		#endregion

		public DXFImage(System.Drawing.Graphics gr)
		{
			this.converter.gr = gr;
		}
		public void Load(string fileName)
		{
			this.converter.Load(fileName);
			this.CurrentLayout = this.GetLayout(0);
		}
		// The layout at that index, null past the end.
		public DXFLayout GetLayout(int AIndex)
		{
			return AIndex < this.converter.layouts.Count ? this.converter.layouts[AIndex] : null;
		}
		#endregion
	}

}
