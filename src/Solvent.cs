namespace Talrelor.DALLENOR
{
	/// <summary>
	/// One solvent of a mobile phase: its name, molecular weight and share of the composition.
	/// </summary>
	public class Solvent
	{
		private string _Name					="";
		private int _MolecularWeight			=0;
		private double _CompositionPercentage	=0;

		public Solvent(string name, int molecularWeight)
		{
			_Name = name;
			_MolecularWeight = molecularWeight;
		}
		public Solvent(string name, int molecularWeight, double compositionPercentage)
		{
			_Name = name;
			_MolecularWeight = molecularWeight;
			_CompositionPercentage = compositionPercentage;
		}
		public string Name {get {return _Name;}}
		public double CompositionPercentage {set {_CompositionPercentage=value;}get {return _CompositionPercentage;}}
		/// <summary>
		/// The molecular weight weighted by this solvent's share: water (18) at 70% gives 12.6.
		/// Summed over the solvents of a composition it gives the mean molecular weight.
		/// </summary>
		public double MolecularWeightOfComposition {get {return _MolecularWeight*_CompositionPercentage/100;}}
	}
}
