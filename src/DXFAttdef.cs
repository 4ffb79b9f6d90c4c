/*
 * Reads an attribute definition as text. It reads its own codes (flags, vertical alignment, tag)
 * and passes all other codes to DXFText. On load, bit 1 of the flags hides it, and ReloadOther
 * builds a companion DXFText that shows the tag and copies the text settings. Invoke chooses what
 * to draw: nothing inside an insert when flags are zero, nothing once after hasChanging, and
 * otherwise the companion unless flags equal 2. DXFAttrib skips these checks.
 */
namespace DXFImport
{
	// Attributdefinition.


	public class DXFAttdef : DXFText
	{

		#region Fields

		public string tag = "";
		/// <summary>
		/// Companion text built by ReloadOther. It stays null until Loaded runs with a converter
		/// set, and Invoke draws it in place of this entity.
		/// </summary>
		DXFText other;
		/// <summary>
		/// One-shot switch: when true, the next Invoke clears it and draws nothing.
		/// </summary>
		public bool hasChanging;
		public int flags;
		#endregion
		#region Methods
		public DXFAttdef()
		{
			this.other = null;
			this.hasChanging = false;
		}
		public override void ReadProperty(DXFConverter AConverter)
		{
			switch (AConverter.code)
			{
				case 70: this.flags = AConverter.IntValue;
					return;
				// Code 73 is consumed here so it never reaches the text reader.
				case 73:
					return;
				case 74: this.vAlign = AConverter.ByteValue;
					return;
				case 2: this.tag = AConverter.fValue;
					return;
				default:
					base.ReadProperty(AConverter);
					return;
			}
		}

		public override void Loaded(DXFConverter AConverter)
		{
			base.Loaded(AConverter);
			// Bit 1 of code 70 hides the definition; for example, flags 3 has it set and flags 2
			// does not.
			if ((this.flags & 1) != 0)
			{
				// invisible.
				this.visibility = false;
			}
			// load one of two part.
			this.ReloadOther(this);
		}
		/// <summary>
		/// Null clears the companion. Otherwise one is created only when none exists and converter
		/// is set, and later calls return the existing one unchanged.
		/// </summary>
		DXFText ReloadOther(DXFAttdef AOther)
		{
			if (AOther == null)
			{
				// delete.
				this.other = null;
			}
			else if (this.other == null && this.converter != null)
			{
				// create.
				this.other = new DXFText();
				// Registers the new text with the converter before its fields are filled.
				this.converter.OnCreate(this.other);
				// copy.
				this.other.text = AOther.tag;
				this.other.visibility = AOther.visibility;
				this.other.backward = AOther.backward;
				this.other.hAlign = AOther.hAlign;
				this.other.height = AOther.height;
				this.other.obliqueAngle = AOther.obliqueAngle;
				this.other.point = AOther.point;
				this.other.point1 = AOther.point1;
				this.other.rotation = AOther.rotation;
				this.other.style = AOther.style;
				this.other.upsideDown = AOther.upsideDown;
				this.other.vAlign = AOther.vAlign;
				this.other.scale = AOther.scale;
				this.other.xscale = this.scale;
				this.other.extrusion = AOther.extrusion;

				this.other.Loaded(this.converter);
			}
			return this.other;
		}
		public override void Invoke(DXFConverter AConverter, CADEntityProc Proc)
		{
			// Attributes skip every check below and draw as plain text.
			if (!(this is DXFAttrib))
			{

				// Inside a block insertion, a definition with no flags set is not drawn.
				if (AConverter.fParams.insert != null && this.flags == 0)
				{
					return;
				}
				if (this.hasChanging)
				{
					this.hasChanging = false;
					return;
				}
				// Any flags value other than 2 draws the companion tag text instead of this
				// entity.
				if (this.flags != 2 && this.other != null)
				{
					this.other.Invoke(AConverter, Proc);
					return;
				}
			}
			base.Invoke(AConverter, Proc);
		}
		#endregion
	}


	public class DXFAttrib : DXFAttdef
	{
		public DXFAttrib()
		{
		}
	}

}
