using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DXFImport
{
	// Reads a DXF file pair by pair and holds what it read.
	public class DXFConverter
	{
		#region Fields
		// The pair being read.
		public int code;
		public string fValue;
		// What was read.
		public DXFGroup entities = new DXFGroup();
		public DXFGroup blocks = new DXFGroup();
		public DXFGroup lineTypes = new DXFGroup();
		public DXFGroup blockRecords = new DXFGroup();
		public DXFGroup dimStyles = new DXFGroup();
		// 0 the model layout, 1 the paper layout, then layouts with a paper space block.
		public List<DXFLayout> layouts = new List<DXFLayout>() { new DXFLayout(true), new DXFLayout(false) };
		DXFBlock block;
		// Active viewport.
		public SFPoint vPort;
		public float angle;
		public int circleZoomPercent;
		public bool isHaveActiveVPort;
		// Settings.
		public float lScale = 1;
		public int numberOfPartsInSpline;
		public int numberOfPartsInCircle;
		// View state.
		public FRect viewPortRect;
		public bool viewPortCut;
		public bool autoInsert;
		public System.Drawing.Graphics gr;
		// Space being iterated: 0 model space, as code 67 writes it.
		public int paperSpace;
		public CADIterate fParams = new CADIterate();
		#endregion
		#region Methods
		#region Properties

		public int IntValue
		{
			get
			{
				return int.Parse(this.fValue.Trim(), CultureInfo.InvariantCulture);
			}
		}

		public byte ByteValue
		{
			get
			{
				return (byte) this.IntValue;
			}
		}

		public float FloatValue
		{
			get
			{
				return float.Parse(this.fValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
			}
		}

		public bool isPaperSpace
		{
			get
			{
				return this.paperSpace != 0;
			}
			set
			{
				this.paperSpace = value ? 1 : 0;
			}
		}

		#endregion

		public void Load(string fileName)
		{
			DXFEntity AEntity = null;
			using (StreamReader AReader = new StreamReader(fileName))
			{
				string ACode;
				while ((ACode = AReader.ReadLine()) != null && (this.fValue = AReader.ReadLine()) != null)
				{
					this.code = int.Parse(ACode.Trim(), CultureInfo.InvariantCulture);
					if (this.code != 0)
					{
						// Pairs of a skipped object have no entity to go to.
						AEntity?.ReadProperty(this);
						continue;
					}
					this.Store(AEntity);
					AEntity = this.CreateEntity(this.fValue.Trim());
					if (AEntity != null)
					{
						this.OnCreate(AEntity);
					}
					else if (this.block != null && this.fValue.Trim() == "ENDBLK")
					{
						this.block.Loaded(this);
						this.blocks.entities.Add(this.block);
						this.block = null;
					}
				}
			}
			this.Store(AEntity);
			this.layouts[0].box = DXFConst.BoxOf(this.entities.entities.Where(E => E.paperSpace == 0));
			this.layouts[1].box = DXFConst.BoxOf(this.entities.entities.Where(E => E.paperSpace != 0));
		}
		DXFEntity CreateEntity(string AName)
		{
			switch (AName)
			{
				case "LINE": return new DXFLine();
				case "POINT": return new DXFPoint();
				case "SOLID": return new DXFSolid();
				case "3DFACE": return new DXF3dFace();
				case "TEXT": return new DXFText();
				case "ATTDEF": return new DXFAttdef();
				case "ATTRIB": return new DXFAttrib();
				case "INSERT": return new DXFInsert();
				case "DIMENSION": return new DXFDimension();
				case "SEQEND": return new DXFSeqend();
				case "BLOCK": return new DXFBlock();
				case "LTYPE": return new DXFLineType();
				case "BLOCK_RECORD": return new DXFBlockRecord();
				case "DIMSTYLE": return new DXFDimensionStyle();
				case "VPORT": return new DXFVport();
				case "LAYOUT": return new DXFLayout();
				default: return null;
			}
		}
		// Ends the entity read: a block header opens the block, which loads at ENDBLK; any other
		// entity loads and goes to its set.
		void Store(DXFEntity AEntity)
		{
			if (AEntity is DXFBlock)
			{
				this.block = (DXFBlock) AEntity;
				return;
			}
			if (AEntity == null)
			{
				return;
			}
			AEntity.Loaded(this);
			if (AEntity is DXFLayout || AEntity is DXFVport)
			{
				return;
			}
			DXFGroup AGroup = this.entities;
			if (this.block != null)
			{
				AGroup = this.block;
			}
			else if (AEntity is DXFLineType)
			{
				AGroup = this.lineTypes;
			}
			else if (AEntity is DXFBlockRecord)
			{
				AGroup = this.blockRecords;
			}
			else if (AEntity is DXFDimensionStyle)
			{
				AGroup = this.dimStyles;
			}
			AGroup.entities.Add(AEntity);
		}
		public void OnCreate(DXFEntity AEntity)
		{
			AEntity.converter = this;
		}
		public DXFBlock BlockByName(string AName)
		{
			return (DXFBlock) this.blocks.entities.Find(E => ((DXFBlock) E).name == AName);
		}
		public DXFDimensionStyle DimensionStyleByName(string AName)
		{
			return (DXFDimensionStyle) this.dimStyles.entities.Find(E => ((DXFDimensionStyle) E).name.Trim() == AName);
		}
		// The upper-cased name of the block record with that handle, "" when none has it.
		public string BlockRecordNameByHandle(string AHandle)
		{
			DXFEntity ARecord = this.blockRecords.entities.Find(E => E.handle == AHandle);
			return ARecord == null ? "" : ((DXFBlockRecord) ARecord).name.ToUpper();
		}
		public void SetModelLayout(DXFLayout ALayout)
		{
			this.layouts[0] = ALayout;
		}
		public void SetPaperLayout(DXFLayout ALayout)
		{
			this.layouts[1] = ALayout;
		}
		// Invokes each entity of the converter's set that stands in the space being iterated.
		public void Iterate(CADEntityProc Proc, CADIterate AParams)
		{
			this.fParams = AParams;
			foreach (DXFEntity AEntity in this.entities.entities)
			{
				if ((AEntity.paperSpace != 0) == (this.paperSpace != 0))
				{
					AEntity.Invoke(this, Proc);
				}
			}
		}
		#endregion
	}

}
