/*
 * Encodes a pump style as two bit fields. The high nibble holds the solvent count (0x20 binary,
 * 0x40 quaternary) and the low nibble holds the technology (0 for HPLC, 1 for UPLC). The Is*
 * properties each mask one nibble, and ToString gives a display name, localizing the HPLC names.
 */
namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for PumpStyle.
	/// </summary>
	public class PumpStyle
	{
		private _PumpStyle style = _PumpStyle.HPLCBinary;
		private enum _Solvents
		{
			Binary		= 0x20,
			Quaternary	= 0x40
		}
		private enum _Technology
		{
			HPLC	= 0x0,
			UPLC	= 0x1
		}
		public enum _PumpStyle
		{
			HPLCBinary = ((int)_Solvents.Binary | (int)_Technology.HPLC),
			HPLCQuaternary = ((int)_Solvents.Quaternary | (int)_Technology.HPLC),
			UPLCBinary = ((int)_Solvents.Binary | (int)_Technology.UPLC),
			UPLCQuaternary = ((int)_Solvents.Quaternary | (int)_Technology.UPLC)
		}
		
		/// <summary>
		/// Private, so an instance is always created from a style or copied from another PumpStyle.
		/// </summary>
		private PumpStyle()
		{
		}
		public PumpStyle(_PumpStyle s)
		{
			this.Style = s;
		}
		public PumpStyle(PumpStyle s)
		{
			this.Style = s.Style;
		}
		public override string ToString()
		{
			switch(this.Style)
			{
				case _PumpStyle.HPLCBinary:
					return string.Format("HPLC ({0})",Resources.GetString("pumpStyle_Binary"));
				case _PumpStyle.HPLCQuaternary:
					return string.Format("HPLC ({0})",Resources.GetString("pumpStyle_Quaternary"));
				case _PumpStyle.UPLCBinary:
					return "UPLC (BSM)";
				case _PumpStyle.UPLCQuaternary:
					return "UPLC (QSM)";
				default:
					break;
			}
			// Reached for any value outside the four members, for example a style cast from 0x60.
			return "Undefined";
		}
		public _PumpStyle Style
		{
			set {this.style=value;}
			get {return this.style;}
		}
		public bool IsBinary
		{
			// Masking with 0xF0 keeps only the solvent bits. Comparing with HPLCBinary works
			// because HPLC's technology bits are zero: UPLCBinary is 0x21, and 0x21 & 0xF0 = 0x20
			// gives true.
			get {return (this.style & (_PumpStyle)0xF0)==_PumpStyle.HPLCBinary;}
		}
		public bool IsQuaternary
		{
			get {return (this.style & (_PumpStyle)0xF0)==_PumpStyle.HPLCQuaternary;}
		}
		public bool IsHPLC
		{
			// Masking with 0x0F keeps only the technology bit: UPLCQuaternary is 0x41, and 0x41 &
			// 0x0F = 1, which is UPLC rather than HPLC.
			get {return (this.style & (_PumpStyle)0xF)==(_PumpStyle)_Technology.HPLC;}
		}
		public bool IsUPLC
		{
			get {return (this.style & (_PumpStyle)0xF)==(_PumpStyle)_Technology.UPLC;}
		}
	}
}
