/*
 * Computes chromatographic separation conditions. Input conditions (column, flow, solvent,
 * temperature, optional gradient) are turned into a solvent viscosity, a diffusion coefficient Dm
 * and plate counts, and then into candidate conditions for an output column.
 * InitializeISOVariables (isocratic) or InitializeVariables (gradient) must run first. They fill
 * the shared input system O and the fields uM, b and uopt, which every later Calc/Condition method
 * reads. Each output method returns a fresh CalcSysParams, checks it against the pressure/flow
 * envelope taken from the owning MainForm, and records failures in Invalid and invalidReasons.
 * Gradient results are then passed through GradientProfile, which rebuilds the time table for the
 * new system.
 */
using System;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Holds one calculation session tied to one MainForm. The form supplies input/output modes,
	/// flow and pressure limits and pump dwell volumes. The Initialize methods call back into the
	/// form before copying the Input fields into O.
	/// </summary>
	public class Calculations
	{
		/// <summary>
		/// Reference viscosity for the system-pressure adjustment: a solvent whose MaxViscosity
		/// equals this value adds exactly FlowRate * SystemPressureAdjustment.
		/// </summary>
		public const double ViscWat20C = 0.01004;
		/// <summary>
		/// Extra-column constants returned by GetSigma and GetTau: the sigma value enters the
		/// variance squared, and tau enters squared and multiplied by (FlowRate/60)^2.
		/// </summary>
		public const double OSigmaISO = 0.015;
		public const double OSigmaGRAD = 0.01;
		public const double OTauISO = 0.2287;
		public const double OTauGRAD = 0.288675134594813;
		public const double newomegaISO = 0.002;
		public const double newomegaGRAD = 0.0012;
		public const double newtau = 0.012;

		/// <summary>
		/// Coefficients of the plate-height expression used throughout: a = sngA*dp + sngB*Dm/u +
		/// dp^2*u/(sngC*Dm), with plates = Length/a.
		/// </summary>
		public const double sngA = 1.8;
		public const double sngB = 1.5;
		public const double sngC = 10.0;
		public const double sngD = 1000.0;

		/// <summary>
		/// Owning form; read for modes, limits and pumps on every calculation, so it must be set
		/// before any Initialize or Calc call.
		/// </summary>
		MainForm mf = null;

		/// <summary>
		/// InputColumn is copied into O.Column at initialization. OutputColumn serves as the
		/// template for the uM scan and supplies the particle size for uopt.
		/// </summary>
		public ColumnDefinition InputColumn = new ColumnDefinition();
		public ColumnDefinition OutputColumn = new ColumnDefinition();
		public double InputFlowRate = 1.0;
		public double Input_k = 1.0;
		public double InputPMAX = 1034.2136;
		public double InputInjectionVolume = 0.0;
		public double HPLCInstrumentDelay = 0.0;
		public double UPLCTotalInstrumentDelay = 0.125;
		public SolventComposition InputSolvent = new SolventComposition();
		public GradientParameters InputGradient = new GradientParameters();
		/// <summary>
		/// When true, pressure results get an extra term of (viscosity / ViscWat20C) * flow *
		/// SystemPressureAdjustment: on the input side only for HPLC input, on the output side only
		/// for UPLC output.
		/// </summary>
		public bool AdjustForSystemPressure = true;
		public double SystemPressureAdjustment = 103.421;

		/// <summary>
		/// Velocity with the highest plate count found by the scan in InitializeISOVariables. It is
		/// the starting velocity for MaximumPlatesCondition, EqualPlatesCondition and
		/// ShortestAnalysisTime, and it stays 0 until that scan runs.
		/// </summary>
		public double uM = 0;

		/// <summary>
		/// Input system after initialization; every output method reads its Dm, k, plates, column
		/// and injection volume.
		/// </summary>
		public CalcSysParams O = new CalcSysParams();

		/// <summary>
		/// Set only in InitializeVariables from the sample-MW table; used in every gradient k and
		/// peak-capacity formula.
		/// </summary>
		private double b = 0;

		/// <summary>
		/// Set at the end of InitializeVariables; MaxGradientCalc and ShortAnalysisGradientCalc
		/// start their t0 search from Length/uopt.
		/// </summary>
		private double uopt = 0;

		/// <summary>
		/// Set by InitializeVariables when the gradient's organic span is under 30 points.
		/// </summary>
		public bool isShallowGradient = false;

		/// <summary>
		/// The form reference is the only state set here; all numeric fields keep their declared
		/// defaults until an Initialize method runs.
		/// </summary>
		public Calculations(MainForm mainForm)
		{
			mf = mainForm;
		}

		public enum PressureUnit
		{
			bar = 0,
			kPa = 1,
			psi =2
		}
		public enum SystemType
		{
			HPLC = 0,
			UPLC = 1
		}
		/// <summary>
		/// Only fromHPLC maps to HPLC; every other input mode is treated as UPLC.
		/// </summary>
		public static SystemType GetSystemType(MainForm.CalculatorInputMode mode)
		{
			return (mode == MainForm.CalculatorInputMode.fromHPLC) ? SystemType.HPLC : SystemType.UPLC;
		}
		/// <summary>
		/// Only toHPLC maps to HPLC, so toScale and any other output mode get UPLC sigma and tau.
		/// </summary>
		public static SystemType GetSystemType(MainForm.CalculatorOutputMode mode)
		{
			return (mode == MainForm.CalculatorOutputMode.toHPLC) ? SystemType.HPLC : SystemType.UPLC;
		}

		/// <summary>
		/// Picks the extra-column volume constant by system type and isocratic/gradient mode, e.g.
		/// UPLC isocratic gives newomegaISO = 0.002.
		/// </summary>
		public static double GetSigma(SystemType sType, bool gradient)
		{
			if (sType == SystemType.HPLC)
			{
				if (gradient)
					return Calculations.OSigmaGRAD;
				else return Calculations.OSigmaISO;
			}
			else
			{
				if (gradient)
					return Calculations.newomegaGRAD;
				else return Calculations.newomegaISO;
			}
		}

		/// <summary>
		/// For UPLC the gradient flag is ignored and newtau is returned in both cases.
		/// </summary>
		public static double GetTau(SystemType sType, bool gradient)
		{
			if (sType == SystemType.HPLC)
			{
				if (gradient)
					return Calculations.OTauGRAD;
				else return Calculations.OTauISO;
			}
			else
			{
				return Calculations.newtau;
			}
		}

		/// <summary>
		/// GradientProfile sends all three values down the same time-rescaling branch; the value is
		/// passed only as a label.
		/// </summary>
		public enum GradientType
		{
			ShortestAnalysis = 0,
			MaximumPeakCapacity = 1,
			Scaled = 2
		}

		/// <summary>
		/// Isocratic setup. It reads solvents, loads inputs (returning false if that fails), copies
		/// them into O and computes viscosity, Dm, plate count, run time and pressure for the input
		/// system. It then scans velocities on a reference column to set uM. It returns true on
		/// every path past LoadVariables.
		/// </summary>
		public bool InitializeISOVariables()
		{
			mf.ReadSolvents();
			if (!mf.LoadVariables()) return false;

			// O.Column gets a new ColumnDefinition built from InputColumn; later changes to
			// InputColumn go through that constructor rather than directly into O.
			O.Column = new ColumnDefinition(InputColumn);
			O.FlowRate = InputFlowRate;
			O.InjectionVolume = InputInjectionVolume;
			O.k = Input_k;
			O.Solvent = InputSolvent;

			double a;

			double temp = InputSolvent.Temperature; 
			// Temperature-dependent A coefficients for methanol, acetonitrile and water.
			// Temperature also enters Dm below as 273.16 + temp.
			double MeOH_A = (-0.0000002797 * Math.Pow(temp,4))	+ (0.00004432 * Math.Pow(temp,3)) - (0.002403 * Math.Pow(temp,2))	+ (0.04445 * temp)	+ 0.3667;
			double ACN_A = (-0.00000002331 * Math.Pow(temp,4)) + (0.000004709 * Math.Pow(temp,3)) - (0.0002696 * Math.Pow(temp,2))	+ (0.0007179 * temp) + 0.4336;
			double H2O_A = (-0.0000002751 * Math.Pow(temp,4))	+ (0.00004085 * Math.Pow(temp,3)) - (0.001903 * Math.Pow(temp,2))	+ (0.01451 * temp)	+ 1.187;

			// B and C exponents for the methanol/water and acetonitrile/water mixing formulas,
			// also polynomials in temperature.
			double MeOH_B = 0.000000001098 * Math.Pow(temp,6)	-	0.0000003210 * Math.Pow(temp,5)	+	0.00003448	* Math.Pow(temp,4)	-	0.001757	* Math.Pow(temp,3)	+	0.04463	* Math.Pow(temp,2)	-	0.5415	* temp + 4.398;
			double MeOH_C = -0.0000000011451 * Math.Pow(temp,6)	+	0.00000033175 * Math.Pow(temp,5)	-	0.000035447 * Math.Pow(temp,4)	+	0.0018029 * Math.Pow(temp,3)	-	0.04578	* Math.Pow(temp,2)	+	0.53924	* temp - 0.84827;

			double ACN_B = 0.0000000093778	* Math.Pow(temp,6)	-	0.0000020723	* Math.Pow(temp,5)	+	0.00018355 * Math.Pow(temp,4)	-	0.0082356 * Math.Pow(temp,3)	+	0.19383	* Math.Pow(temp,2)	-	2.2278	* temp + 11.805;
			double ACN_C = -0.000000013876	* Math.Pow(temp,6)	+	0.0000032107	* Math.Pow(temp,5)	-	0.00029791	* Math.Pow(temp,4)	+	0.013986	* Math.Pow(temp,3)	-	0.3435	* Math.Pow(temp,2)	+	4.0888	* temp - 18.701;

			// Percentage of the default solvent; the two mixing lines below treat it as the
			// aqueous share.
			double percentAqueous = InputSolvent.DefaultSolvent.CompositionPercentage;
			// These mix the methanol and acetonitrile base viscosities with the water one,
			// weighting each by an exponential of the aqueous fraction. At 0% aqueous MeOH_A
			// reduces to its pure value / 100, and at 100% to H2O_A / 100.
			MeOH_A = ((1 - percentAqueous / 100) * MeOH_A * Math.Pow(2.718282, ((percentAqueous / 100) * MeOH_B)) + ((percentAqueous / 100) * H2O_A * Math.Pow(2.718282, ((1 - percentAqueous / 100) * MeOH_C)))) / 100;
			ACN_A = ((1 - percentAqueous / 100) * ACN_A * Math.Pow(2.718282, ((percentAqueous / 100) * ACN_B)) + ((percentAqueous / 100) * H2O_A * Math.Pow(2.718282, ((1 - percentAqueous / 100) * ACN_C)))) / 100;

			double averagePercentACN = 0;
			// At 100% default solvent the ratio is not computed, which avoids a 0/0 when both
			// organic percentages are zero. The viscosity then comes only from the MeOH_A branch.
			if (percentAqueous != 100)
				averagePercentACN = InputSolvent.SolventAcetonitrile.CompositionPercentage / (InputSolvent.SolventAcetonitrile.CompositionPercentage + InputSolvent.SolventMethanol.CompositionPercentage);

			// Blends the two mixtures by acetonitrile's share of the organic. For example, 30% ACN
			// and 10% MeOH give a ratio of 0.75, so the viscosity is 0.75*ACN_A + 0.25*MeOH_A.
			InputSolvent.MaxViscosity = (averagePercentACN * ACN_A + (1 - averagePercentACN) * MeOH_A);
			// Dm rises with absolute temperature and the square root of 2.6 times the solvent
			// molecular weight. It falls with viscosity and with sample MW^0.6, so doubling
			// MaxViscosity halves Dm.
			O.Dm = 7.4e-8 * Math.Pow(2.6 * InputSolvent.MolecularWeight, 0.5) * (273.16 + temp) / (100 * InputSolvent.MaxViscosity * Math.Pow(InputColumn.MWofSample, 0.6));
			double OSigma;
			double OTau;
			// Input-side isocratic sigma and tau; the output side re-reads them from
			// CalcOutputMode further down.
			OSigma = GetSigma(GetSystemType(mf.CalcInputMode), false);
		
			OTau = GetTau(GetSystemType(mf.CalcInputMode), false);

			// Column-only plate count from the plate-height expression at the input velocity O.u.
			a = Calculations.sngA * O.Dp + Calculations.sngB * O.Dm / O.u + Math.Pow(O.Dp, 2.0) * O.u / (Calculations.sngC * O.Dm);
			O.Plates = O.Column.Length / a;
			// Total variance in volume terms: the column part Vr^2/N plus sigma^2, injection
			// volume^2/12 and tau^2*(F/60)^2. If all extra-column terms were zero, the recomputed
			// Plates would equal Length/a.
			double VarSum = (Math.Pow(O.Vr, 2.0))/O.Plates + (Math.Pow(OSigma, 2.0) + (Math.Pow(O.InjectionVolume, 2.0))/12) + (Math.Pow(OTau, 2.0) * Math.Pow((O.FlowRate/60), 2.0));
			
			O.Plates = Math.Pow(O.Vr, 2.0)/VarSum;

			// RunTime is retention volume divided by flow, e.g. Vr 5 at flow 1.0 gives 5.
			O.RunTime = O.Vr / O.FlowRate;

			// Pressure is proportional to flow, viscosity and length, and inversely proportional
			// to cross-sectional area and dp^2; 1250 is the factor used on the isocratic side.
			O.Pressure = (O.FlowRate / 60.0) * InputSolvent.MaxViscosity * O.Column.Length / O.Column.CrossSectionalArea * 1250.0 / (Math.Pow(O.Dp, 2.0)) / 1000000;
			
			if (mf.CalcInputMode == MainForm.CalculatorInputMode.fromHPLC && this.AdjustForSystemPressure)
			{
				O.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * O.FlowRate * SystemPressureAdjustment;
			}

			// The reference column for the uM scan is forced to length 15.0 and ID 0.21, so the
			// scan does not depend on OutputColumn's own length or ID.
			CalcSysParams OO = new CalcSysParams(OutputColumn);
			OO.Column.Length = 15.0;
			OO.Column.ID = 0.21;
			OO.k = O.k;

			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), false);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), false);
			
			VarSum = 0;
			// Injection volume scales with the square root of the V0 ratio, e.g. a reference V0
			// four times the input V0 doubles the injection term.
			double temp_InjV = O.InjectionVolume * Math.Pow(OO.Column.V0 / O.Column.V0, 0.5);
			// uMax has the same form as uopt, because sngB*sngC = 1.5*10 = 15.
			double uMax = Math.Pow(15.0, 0.5) * O.Dm / OO.Dp;
			double oldNP = 0;
			uM = 0;
			
			// Scans from uMax/3 to 3*uMax in uMax/30 steps, about 81 velocities. Only a strictly
			// higher plate count replaces uM, so on ties the lower velocity is kept.
			for (double u = uMax/3; u <= uMax * 3; u += uMax/30)
			{
				a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / u + Math.Pow(OO.Dp, 2.0) * u / (Calculations.sngC * O.Dm);
				// This flow is derived from u and the reference column area and is used only for
				// the tau term in the variance.
				double flowRate = 0.66 * u * OO.Column.CrossSectionalArea * 60;
			
				OO.Plates = OO.Column.Length / a;
				VarSum = (Math.Pow(OO.Vr, 2.0))/OO.Plates + (Math.Pow(OSigma, 2.0) + (Math.Pow(temp_InjV, 2.0))/12) + (Math.Pow(OTau, 2.0) * Math.Pow((flowRate / 60), 2.0));
				OO.Plates = Math.Pow(OO.Vr, 2.0) / VarSum;

				if (OO.Plates > oldNP)
				{
					oldNP = OO.Plates;
					uM = u;
				}
			}
			return true;
		}

		/// <summary>
		/// Scales the input flow to the output column by cross-sectional area; for UPLC it also
		/// scales by the inverse particle-size ratio. For example, an area ratio of 0.25 and
		/// particles going from 5 to 2.5 turn flow 1.0 into 1.0*0.25*2 = 0.5.
		/// </summary>
		public CalcSysParams ScaledIsoCalc(ColumnDefinition outputColumn, Calculations.SystemType type)
		{
			double scaledFlowRate = O.FlowRate;
			switch(type)
			{
				case SystemType.HPLC:
					scaledFlowRate = O.FlowRate * (outputColumn.CrossSectionalArea / O.Column.CrossSectionalArea);
					break;
				case SystemType.UPLC:
					scaledFlowRate = O.FlowRate * (outputColumn.CrossSectionalArea / O.Column.CrossSectionalArea) * (O.Column.ParticleSize / outputColumn.ParticleSize);
					break;
				default:
					scaledFlowRate = O.FlowRate;
					break;
			}
			return ScaledIsoCalc(outputColumn, scaledFlowRate);
		}

		/// <summary>
		/// Evaluates an isocratic method on outputColumn at a given flow. It computes plates with
		/// extra-column variance, pressure, scaled injection volume and analysis time, and flags
		/// pressure and flow limits independently, so both reasons can be listed.
		/// </summary>
		public CalcSysParams ScaledIsoCalc(ColumnDefinition outputColumn, double adjustedFlowRate)
		{
			CalcSysParams OO = new CalcSysParams(outputColumn);
			OO.FlowRate = adjustedFlowRate;
			// Input_k is the same value that InitializeISOVariables copied into O.k.
			OO.k = Input_k;
			double OSigma;
			double OTau;
			double a;

			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), false);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), false);
			
			// Same square-root V0 scaling of injection volume as in the uM scan, applied to the
			// real output column.
			double temp_InjV = O.InjectionVolume * Math.Pow(OO.Column.V0 / O.Column.V0, 0.5);
			
			a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / OO.u + Math.Pow(OO.Dp, 2.0) * OO.u / (Calculations.sngC * O.Dm);
			OO.Plates = OO.Column.Length / a;
			double VarSum = (Math.Pow(OO.Vr, 2.0))/OO.Plates + (Math.Pow(OSigma, 2.0) + (Math.Pow(temp_InjV, 2.0))/12) + (Math.Pow(OTau, 2.0) * Math.Pow((OO.FlowRate/60), 2.0));
			
			OO.Plates = Math.Pow(OO.Vr, 2.0) / VarSum;
			OO.Pressure = (OO.FlowRate / 60.0) * O.Solvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1250.0 / (Math.Pow(OO.Dp, 2.0)) / 1000000;
			
			// The output-side pressure adjustment is keyed to mf.OutputUPLC rather than to
			// CalcOutputMode.
			if(mf.OutputUPLC && this.AdjustForSystemPressure)
				OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system

			// This is the injection volume reported to the user; the square-root-scaled temp_InjV
			// above only feeds the variance.
			OO.InjectionVolume = CalculateInjectionVolume(OO.Column);
			// Analysis time is (k+1) column dead times, divided by 60. For example, k=2, Length 15
			// and u 0.25 give 3*60/60 = 3.
			OO.AnalTime = ((O.k + 1) * OO.Column.Length / OO.u) / 60;
			OO.RunTime = OO.AnalTime;

			// The pressure limit comes from the form's envelope at this flow, so it can differ
			// from flow to flow.
			if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate))
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Pressure too high");				
			}
			if (OO.FlowRate > mf.MaxFlowRate)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Flow too high");
			}

			return OO;
		}

		/// <summary>
		/// Evaluates the output column at the plate-optimal velocity uM found by
		/// InitializeISOVariables, then applies the same limit checks as ScaledIsoCalc.
		/// </summary>
		public CalcSysParams MaximumPlatesCondition(ColumnDefinition column)
		{
			CalcSysParams OO = new CalcSysParams(column);
			OO.k = O.k;
			double OSigma;
			double OTau;
			double a;
			double VarSum;
			
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), false);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), false);
			double temp_InjV = O.InjectionVolume * Math.Pow(OO.Column.V0 / O.Column.V0, 0.5);

			a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / uM + Math.Pow(OO.Dp, 2.0) * uM / (Calculations.sngC * O.Dm);
			// This flow feeds only the tau variance term; the stored FlowRate is computed
			// separately below from uM, V0 and Length.
			double OO_FlowRate = 0.66 * uM * OO.Column.CrossSectionalArea * 60;
			
			OO.Plates = OO.Column.Length / a;
			VarSum = (Math.Pow(OO.Vr, 2.0))/OO.Plates + (Math.Pow(OSigma, 2.0)) + (Math.Pow(temp_InjV, 2.0))/12 + (Math.Pow(OTau, 2.0) * Math.Pow((OO_FlowRate / 60), 2.0));
			
			OO.Plates = Math.Pow(OO.Vr, 2.0) / VarSum;
			OO.AnalTime = ((OO.k + 1) * OO.Column.Length / uM) / 60;
			// Stored flow is uM times V0 per unit length times 60.
			OO.FlowRate = uM * (OO.Column.V0/OO.Column.Length) * 60;
			OO.Pressure = (OO.FlowRate/60) * this.InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1250 / (Math.Pow(OO.Dp, 2)) / 1000000;
			if (mf.OutputUPLC && this.AdjustForSystemPressure)
				OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
			OO.RunTime = OO.AnalTime;

			// Passing the fields explicitly gives the same result as
			// CalculateInjectionVolume(OO.Column).
			OO.InjectionVolume = CalculateInjectionVolume(this.O.InjectionVolume, OO.Column.ID, O.Column.ID, OO.Column.Length, O.Column.Length);

			if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate))
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Pressure too high");				
			}
			if (OO.FlowRate > mf.MaxFlowRate)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Flow too high");
			}

			return OO;
		}

		/// <summary>
		/// Searches for the velocity at which the output column just matches the input plate count.
		/// It starts at uM and raises the velocity by 0.1% per step while the plate count still
		/// exceeds O.Plates, and stops early once pressure or flow breaks the limits.
		/// </summary>
		public CalcSysParams EqualPlatesCondition(ColumnDefinition column)
		{
			CalcSysParams OO = new CalcSysParams(column);
			OO.k = O.k;
			double temp_InjV = O.InjectionVolume * Math.Pow(OO.Column.V0 / O.Column.V0, 0.5);
			double OSigma;
			double OTau;

			double VarSum;
			// Starting at 1000000 makes the loop body run at least once whenever O.Plates is below
			// that value.
			double ProposedPlates = 1000000;
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), false);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), false);
			
			double testU = this.uM;
			while(ProposedPlates > (this.O.Plates))
			{
				// Each step multiplies velocity by 1.001, so 100 steps raise it by about 10.5%.
				testU = testU * 1.001;
				double testa = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / testU + Math.Pow(OO.Dp, 2.0) * testU / (Calculations.sngC * O.Dm);
				OO.FlowRate = 0.66 * testU * OO.Column.CrossSectionalArea * 60;
				ProposedPlates = OO.Column.Length / testa;
				VarSum = (Math.Pow(OO.Vr, 2.0))/ProposedPlates + (Math.Pow(OSigma, 2.0)) + (Math.Pow(temp_InjV, 2.0))/12 + (Math.Pow(OTau, 2.0) * Math.Pow((OO.FlowRate / 60), 2.0));

				ProposedPlates = Math.Pow(OO.Vr, 2.0) / VarSum;
				OO.Pressure = (OO.FlowRate/60) * this.InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1250 / (Math.Pow(OO.Dp, 2)) / 1000000;
				if (mf.OutputUPLC && this.AdjustForSystemPressure)
					OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system

				// On a limit breach the loop stops with the values of that last tested velocity
				// still in OO.FlowRate and OO.Pressure.
				if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate) || OO.FlowRate > mf.MaxFlowRate)
					break;
			}
		
			if (ProposedPlates < 0.98 * O.Plates)		//the 98% is there so that if it is VERY VERY CLOSE, the calculation will not fail
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Plate count too low");
			}
			else
			{
				// Plates and run time come from the final tested velocity testU; pressure is
				// recomputed from the stored flow.
				OO.Plates = ProposedPlates;
				OO.RunTime = ((OO.k + 1) * OO.Column.Length / testU) / 60; 
				OO.Pressure = (OO.FlowRate/60) * this.InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1250 / (Math.Pow(OO.Dp, 2)) / 1000000;
				if (mf.OutputUPLC && this.AdjustForSystemPressure)
					OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
								OO.InjectionVolume = CalculateInjectionVolume(OO.Column);
			}
			return OO;
		}

		/// <summary>
		/// Finds the highest velocity the output column tolerates. It starts at uM, raises the
		/// velocity by 0.1% per step, and keeps the last velocity whose pressure and flow stay
		/// within limits.
		/// </summary>
		public CalcSysParams ShortestAnalysisTime(ColumnDefinition column)
		{
			CalcSysParams OO = new CalcSysParams(column);
			OO.k = O.k;
			double temp_InjV = O.InjectionVolume * Math.Pow(OO.Column.V0 / O.Column.V0, 0.5);
			double OSigma;
			double OTau;
			double proposedplates;
	
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), false);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), false);

			// The -1 values act as sentinels: if uM already breaks a limit, nothing is stored, and
			// the checks at the end report negative flow and pressure.
			OO.FlowRate = -1;
			OO.Pressure = -1;

			double TestU = this.uM;
			double VarSum = 0;
			double a;


			// The loop has no step limit and exits only through the break, when pressure or flow
			// goes past its limit.
			while(true)
			{
				a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / TestU + Math.Pow(OO.Dp, 2.0) * TestU / (Calculations.sngC * O.Dm);
				double testFlowRate = 0.66 * TestU * OO.Column.CrossSectionalArea * 60;
			
				proposedplates = OO.Column.Length / a;
				VarSum = (Math.Pow(OO.Vr, 2.0))/proposedplates + (Math.Pow(OSigma, 2.0)) + (Math.Pow(temp_InjV, 2.0))/12 + (Math.Pow(OTau, 2.0) * Math.Pow((testFlowRate / 60), 2.0));
				proposedplates = Math.Pow(OO.Vr, 2.0) / VarSum;
				double testPressure = (testFlowRate/60) * this.InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1250 / (Math.Pow(OO.Dp, 2)) / 1000000;
				if (mf.OutputUPLC && this.AdjustForSystemPressure)
					testPressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * testFlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
				
				// Plates are stored only for passing velocities, so OO.Plates stays unset if the
				// first velocity fails.
				if (testPressure <= GetScaledMaxPressure(testFlowRate) && testFlowRate <= mf.MaxFlowRate)
				{
					OO.Pressure = testPressure;
					OO.FlowRate = testFlowRate;
					OO.Plates = proposedplates;
				}
				else
				{
					break;
				}
				
				TestU *= 1.001;
			}
			// TestU has stepped once past the stored flow rate; the analysis time uses the last
			// velocity that passed.
			OO.AnalTime = ((OO.k + 1) * OO.Column.Length / (TestU / 1.001)) / 60;
			OO.RunTime = OO.AnalTime;
			// Injection volume scales with ID^2 times length relative to the input column.
			OO.InjectionVolume = CalculateInjectionVolume(OO.Column);

			if (OO.FlowRate < 0)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Negative flow rate");
			}

			if (OO.Pressure < 0)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Negative pressure");
			}

			return OO;
		}

		/// <summary>
		/// Gradient setup. It loads the gradient, averages viscosity and composition over the
		/// gradient window and computes Dm, pressure, gradient k, plates and peak capacity for the
		/// input system. Finally it sets uopt. It returns false if loading fails or the gradient is
		/// not initialized.
		/// </summary>
		public bool InitializeVariables()
		{
			// A fresh InputGradient is created before the form reads the gradient, so no entries
			// from an earlier call remain in this object.
			InputGradient = new GradientParameters();
			mf.ReadGradient();
			if (!mf.LoadVariables()) return false;


			O.Column = new ColumnDefinition(InputColumn);
			O.FlowRate = InputFlowRate;
			O.InjectionVolume = InputInjectionVolume;
			O.RunTime = InputGradient.RunTime;
			O.GradientProfile.SetGradientParameters(InputGradient);
			O.Solvent = InputSolvent;

			// This check comes after O has been updated, so on false O already holds the new
			// column, flow and gradient profile.
			if (!InputGradient.Initialized) return false;

			// The absolute organic span decides the shallow flag, e.g. 5 to 95 gives 90 (not
			// shallow) and 40 to 60 gives 20 (shallow).
			double deltaComposition = InputGradient.EndCompositionOrganic - InputGradient.InitialCompositionOrganic;
			if (deltaComposition < 0) deltaComposition = -deltaComposition;
			if (deltaComposition < 30) isShallowGradient = true;
			else isShallowGradient = false;
			
			double a;
			double EluotropicDelta = 0.0;
			// Exact equality lookup: any sample MW other than these six leaves EluotropicDelta,
			// and so b, at 0.
			if (InputColumn.MWofSample == 100.0) EluotropicDelta = 5.45; else
				if (InputColumn.MWofSample == 200.0) EluotropicDelta = 8.79; else
				if (InputColumn.MWofSample == 300.0) EluotropicDelta = 11.6; else
				if (InputColumn.MWofSample == 500.0) EluotropicDelta = 16.55; else
				if (InputColumn.MWofSample == 1000.0) EluotropicDelta = 26.7; else
				if (InputColumn.MWofSample == 2000.0) EluotropicDelta = 43.1;

			// Uses the acetonitrile percentage before the averaging below overwrites it. For
			// example, MW 500 with 40% ACN gives b = 16.55 / (1 + 0.25*60/100) = 16.55/1.15 ≈
			// 14.39.
			this.b = EluotropicDelta / (1 + 0.25 * (100-InputSolvent.SolventAcetonitrile.CompositionPercentage) / 100);

			double temp = InputSolvent.Temperature; 
			double MeOH_A = (-0.0000002797 * Math.Pow(temp,4))	+ (0.00004432 * Math.Pow(temp,3)) - (0.002403 * Math.Pow(temp,2))	+ (0.04445 * temp)	+ 0.3667;
			double ACN_A = (-0.00000002331 * Math.Pow(temp,4)) + (0.000004709 * Math.Pow(temp,3)) - (0.0002696 * Math.Pow(temp,2))	+ (0.0007179 * temp) + 0.4336;
			double H2O_A = (-0.0000002751 * Math.Pow(temp,4))	+ (0.00004085 * Math.Pow(temp,3)) - (0.001903 * Math.Pow(temp,2))	+ (0.01451 * temp)	+ 1.187;

			double MeOH_B = 0.000000001098 * Math.Pow(temp,6)	-	0.0000003210 * Math.Pow(temp,5)	+	0.00003448	* Math.Pow(temp,4)	-	0.001757	* Math.Pow(temp,3)	+	0.04463	* Math.Pow(temp,2)	-	0.5415	* temp + 4.398;
			double MeOH_C = -0.0000000011451 * Math.Pow(temp,6)	+	0.00000033175 * Math.Pow(temp,5)	-	0.000035447 * Math.Pow(temp,4)	+	0.0018029 * Math.Pow(temp,3)	-	0.04578	* Math.Pow(temp,2)	+	0.53924	* temp - 0.84827;

			double ACN_B = 0.0000000093778	* Math.Pow(temp,6)	-	0.0000020723	* Math.Pow(temp,5)	+	0.00018355 * Math.Pow(temp,4)	-	0.0082356 * Math.Pow(temp,3)	+	0.19383	* Math.Pow(temp,2)	-	2.2278	* temp + 11.805;
			double ACN_C = -0.000000013876	* Math.Pow(temp,6)	+	0.0000032107	* Math.Pow(temp,5)	-	0.00029791	* Math.Pow(temp,4)	+	0.013986 * Math.Pow(temp,3)	-	0.3435	* Math.Pow(temp,2)	+	4.0888	* temp - 18.701;

			// gradientSpan is the time between StartLine and EndLine. Each segment is
			// weighted by deltaTime/gradientSpan, so the weights add up to 1; a zero span divides by
			// zero.
			double gradientSpan = InputGradient.Entries[InputGradient.EndLine].Time - InputGradient.Entries[InputGradient.StartLine].Time;

			double GradientAveragedViscosity = 0;
			double GradientAveragedMeOH = 0;
			double GradientAveragedACN = 0;
			InputSolvent.MaxViscosity = 0;
			// Walks each segment from StartLine to EndLine - 1 and reads entry i+1, so EndLine
			// must be a valid index.
			for(int i = InputGradient.StartLine; i < InputGradient.EndLine; i++)
			{
				double percentOrganic1;
				double percentOrganic2;

				percentOrganic1 = InputGradient.Entries[i].CompAce + InputGradient.Entries[i].CompMeth;
				percentOrganic2 = InputGradient.Entries[i+1].CompAce + InputGradient.Entries[i+1].CompMeth;
				double averagePercentACN = 0;

				// Acetonitrile's share of the organic summed over both segment ends; e.g. 10% and
				// 50% ACN with no methanol give 60/60 = 1.
				averagePercentACN = (InputGradient.Entries[i].CompAce + InputGradient.Entries[i+1].CompAce) / (percentOrganic2 + percentOrganic1);

				double deltaTime = InputGradient.Entries[i+1].Time - InputGradient.Entries[i].Time;			
				double intervalAverageViscosity = 0;
				// min and max order the two ends, so rising and falling segments are treated
				// alike.
				double min = (percentOrganic1 < percentOrganic2) ? percentOrganic1 : percentOrganic2;
				double max = (percentOrganic1 < percentOrganic2) ? percentOrganic2 : percentOrganic1;
				// The code steps through integer organic percentages across the segment, tracking
				// the maximum viscosity and averaging over the steps taken; a flat segment takes
				// one step.
				double steps = Math.Max(Math.Ceiling(max) - Math.Floor(min), 1);
				// For example, a segment from 5.5% to 10.2% organic runs from floor 5 with 11 - 5
				// = 6 steps, covering 5 through 10.
				for (double percentOrganic = Math.Floor(min); percentOrganic < Math.Floor(min) + steps; percentOrganic+=1.0)
				{
					// In this form the first term is weighted by the organic fraction and the
					// second by the aqueous fraction, so at 0% organic the result is H2O_A / 100.
					double acnWaterViscosity = (((percentOrganic / 100) * ACN_A * Math.Pow(2.718282, ((1 - percentOrganic / 100) * ACN_B)) + ((1 - percentOrganic / 100) * H2O_A * Math.Pow(2.718282, ((percentOrganic / 100) * ACN_C)))) / 100);
					double meohWaterViscosity = (((percentOrganic / 100) * MeOH_A * Math.Pow(2.718282, ((1 - percentOrganic / 100) * MeOH_B)) + ((1 - percentOrganic / 100) * H2O_A * Math.Pow(2.718282, ((percentOrganic / 100) * MeOH_C)))) / 100);
					double viscosity = averagePercentACN * acnWaterViscosity + (1 - averagePercentACN) * meohWaterViscosity;
					if (viscosity > InputSolvent.MaxViscosity)
						InputSolvent.MaxViscosity = viscosity;
					
					intervalAverageViscosity += viscosity / steps;
				}
				// Segment averages are weighted by duration; segments of 2 and 8 minutes in a
				// 10-minute window get weights 0.2 and 0.8.
				GradientAveragedViscosity += (intervalAverageViscosity * deltaTime / gradientSpan);
				GradientAveragedMeOH += ((InputGradient.Entries[i].CompMeth + InputGradient.Entries[i+1].CompMeth) / 2 * deltaTime / gradientSpan);
				GradientAveragedACN += ((InputGradient.Entries[i].CompAce + InputGradient.Entries[i+1].CompAce) / 2 * deltaTime / gradientSpan);
			}

			InputSolvent.AverageViscosity = GradientAveragedViscosity;
			// The solvent's composition is replaced by the time-averaged gradient composition,
			// with the default solvent taking the remainder to 100.
			InputSolvent.DefaultSolvent.CompositionPercentage = 100 - (GradientAveragedMeOH + GradientAveragedACN);
			InputSolvent.SolventAcetonitrile.CompositionPercentage = GradientAveragedACN;
			InputSolvent.SolventMethanol.CompositionPercentage = GradientAveragedMeOH;

			// Dm uses the time-averaged viscosity, while the pressure below uses the peak
			// viscosity over the window.
			O.Dm = 7.4e-8 * Math.Pow(2.6 * InputSolvent.MolecularWeight, 0.5) * (273.16 + temp) / (100 * InputSolvent.AverageViscosity * Math.Pow(InputColumn.MWofSample, 0.6));
			// The gradient pressure formulas use the factor 1000 where the isocratic ones use
			// 1250.
			O.Pressure = (O.FlowRate) / 60 * InputSolvent.MaxViscosity * O.Column.Length / O.Column.CrossSectionalArea * 1000 / (Math.Pow(O.Dp,2)) / 1000000;
			
			if (mf.CalcInputMode == MainForm.CalculatorInputMode.fromHPLC && this.AdjustForSystemPressure)
			{
				O.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * O.FlowRate * SystemPressureAdjustment;
			}

			double OSigma;
			double OTau;
			OSigma = GetSigma(GetSystemType(mf.CalcInputMode), true);
			OTau = GetTau(GetSystemType(mf.CalcInputMode), true);

			double t0 = O.Column.Length / O.u / 60;	//Calculate t0
			a = Calculations.sngA * O.Dp + Calculations.sngB * O.Dm / O.u + Math.Pow(O.Dp, 2.0) * O.u / (Calculations.sngC * O.Dm);
			// Gradient retention factor: for example, RunTime 10, t0 1, b 10 and DeltaComposition
			// 0.5 give k = 10/(1*10*0.5) = 2.
			O.k = InputGradient.RunTime / (t0 * this.b * InputGradient.DeltaComposition);
			O.Plates = O.Column.Length / a;
			// The gradient variance has no injection-volume term, unlike the isocratic one.
			double VarSum = (Math.Pow(O.Vr, 2.0))/O.Plates + (Math.Pow(OSigma, 2.0)) + (Math.Pow(OTau, 2.0) * Math.Pow((O.FlowRate/60), 2.0));
			
			O.Plates = Math.Pow(O.Vr, 2.0)/VarSum;
			// For example, N = 10000, b*Delta = 5 and t0/RunTime = 0.1 give Pc = 1 + 100/4 * 5 /
			// (0.5 + 1) ≈ 84.3.
			O.Pc = 1 + Math.Pow(O.Plates, 0.5) / 4 * this.b * this.InputGradient.DeltaComposition / ((this.b * this.InputGradient.DeltaComposition) * t0 / this.InputGradient.RunTime + 1);
			// uopt is the velocity at the minimum of the plate-height curve, sqrt(sngB*sngC)*Dm/dp.
			// It must be set before MaxGradientCalc and ShortAnalysisGradientCalc use it.
			uopt = Math.Pow(Calculations.sngB * Calculations.sngC, 0.5) * O.Dm / OutputColumn.ParticleSize;

			return true;
		}

		/// <summary>
		/// Searches for the peak-capacity maximum on the output column. It starts at t0 =
		/// Length/uopt and shortens t0 by 2% per step. It keeps going while each new Pc is a new
		/// maximum and the limits hold, then keeps the flow and pressure of the last step that
		/// passed.
		/// </summary>
		public CalcSysParams MaxGradientCalc(ColumnDefinition column)
		{
			CalcSysParams OO = new CalcSysParams(column);
			OO.k = O.k;
			double OSigma;
			double OTau;
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), true);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), true);
			double a;

			double t0 = (OO.Column.Length / this.uopt);
			OO.t0 = t0;
			double MaxPc = 0;
			double Pc = 0;

			// Placeholder values that are stored if the very first step breaks a limit; they then
			// go through the final limit checks.
			double oldpressure = 200000;
			double oldflowrate = 100;

			// Because MaxPc is raised to each larger Pc, the condition stays true while Pc keeps
			// rising and fails on the first step where Pc falls.
			while (MaxPc == Pc)
			{	
				a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / OO.Column.Length * OO.t0 + Math.Pow(OO.Dp, 2.0) * OO.Column.Length / (OO.t0) / (Calculations.sngC * O.Dm);
				double testplates = OO.Column.Length / a;
				// Time-based form of the gradient variance: t1 is the gradient steepness at the
				// current t0, and the column term is (t0*(1/t1+1))^2/N.
				double t1 = b * this.InputGradient.DeltaComposition * OO.t0 / (60.0 * InputGradient.RunTime);
				double VarSum2 = (Math.Pow(OO.t0 * ((1.0 / t1)+1.0), 2.0)/testplates) + (Math.Pow((OSigma * (OO.t0 / OO.Column.V0)), 2.0)) + Math.Pow(OTau, 2.0);
				Pc = 1 + 60*InputGradient.RunTime / Math.Pow(VarSum2, 0.5) / 4;
				
				if (Pc > MaxPc)
					MaxPc = Pc;

				// Pc is evaluated before t0 shrinks, so the flow and pressure tested below belong
				// to the next, shorter t0.
				OO.t0 = OO.t0 * .98;
				OO.FlowRate = OO.Column.V0 / (OO.t0 / 60);
			
				OO.Pressure = (OO.FlowRate/60) * InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1000 / (Math.Pow(OO.Dp,2)) / 1000000;
				if (mf.OutputUPLC && this.AdjustForSystemPressure)
					OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
			
				if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate) || OO.FlowRate > mf.MaxFlowRate)
					break;

				oldpressure = OO.Pressure;
				oldflowrate = OO.FlowRate;
			}

			OO.Pressure = oldpressure;
			OO.FlowRate = oldflowrate;

			// OO.Pc takes the Pc of the last iteration rather than MaxPc.
			OO.Pc = Pc;
			OO.RunTime = O.RunTime;

			OO.InjectionVolume = CalculateInjectionVolume(OO.Column);

			// GradientProfile rebuilds OO's gradient table and then replaces OO.RunTime with the
			// last entry's time.
			GradientProfile(OO, Calculations.GradientType.MaximumPeakCapacity);
			
			if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate))
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Pressure too high");
			}
			if (OO.FlowRate > mf.MaxFlowRate)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Flow too high");
			}

			return OO;
		}

		/// <summary>
		/// Shortens the run time while keeping peak capacity above the input's. This happens only
		/// when inputParams.Pc exceeds O.Pc, which is the case for a MaxGradientCalc result above
		/// the input. Each outer pass re-searches t0 toward shorter times within the limits, then
		/// cuts the run time by 1% until Pc falls to O.Pc.
		/// </summary>
		public CalcSysParams ShortAnalysisGradientCalc(CalcSysParams inputParams)
		{
			CalcSysParams OO = new CalcSysParams(inputParams);
			OO.k = O.k;
			double OSigma;
			double OTau;
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), true);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), true);

			double ProposedPc = OO.Pc;
			double MaxPc = 0;
			double Pc = 0;
			double runTime = InputGradient.RunTime;
			double newRunTime = runTime;
			// Starting 0.00011 below the run time makes the first outer-loop test pass (0.00011 >
			// 0.00001).
			double testRunTime = newRunTime - .00011;

			double t0 = (OO.Column.Length / this.uopt);				// t0 is calculated using the optimum velocity
			// Restored as t0 if the first t0 step already breaks a limit.
			double lastT0 = 1000000;
			double ResultPc = 0;

			double myNwithdelta = 0;
			double vogtVariance = 0;
			double vogt1 = 0;

			if (ProposedPc > O.Pc)
			{
				double mya = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / OO.Column.Length * t0 + Math.Pow(OO.Dp, 2.0) * OO.Column.Length / t0 / (Calculations.sngC * O.Dm);
				// Each pass sets newRunTime to the previous result; the loop ends when the
				// run-time cut changes nothing or when the 0.25 floor below forces the two values
				// equal.
				while(newRunTime - testRunTime > .00001)					// iterate until the run time changes by no more than .00001 minutes
				{
					newRunTime = testRunTime;
					Pc = 0;
					MaxPc = 0;

					while (MaxPc == Pc)
					{	
						MaxPc = Pc;
						mya = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / OO.Column.Length * t0 + Math.Pow(OO.Dp, 2.0) * OO.Column.Length / t0 / (Calculations.sngC * O.Dm);
						
						myNwithdelta = OO.Column.Length / mya;
				
						vogt1 = b * this.InputGradient.DeltaComposition * t0 / 60 / runTime;
						vogtVariance = Math.Pow(Math.Pow(t0 * ((1 / vogt1)+1), 2) / myNwithdelta + Math.Pow((OSigma * OO.t0/ OO.Column.V0), 2) + Math.Pow(OTau, 2), 0.5);
						Pc = 1 + 60 * runTime / (4 * vogtVariance);

						if (Pc > MaxPc)
							MaxPc = Pc;

						t0 = t0 * .99;							// start with the optimum time and iterate toward shorter times, all the while testing the pressure
						OO.FlowRate = OO.Column.V0 / (t0 / 60);
			
						OO.Pressure = (OO.FlowRate/60) * InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1000 / (Math.Pow(OO.Dp,2)) / 1000000;
						if (mf.OutputUPLC && this.AdjustForSystemPressure)
							OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
			
						if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate) || OO.FlowRate > mf.MaxFlowRate)
						{
							t0 = lastT0;
							break;
						}
						lastT0 = t0;
					}
						// mya and t0 are held from the t0 search, so only runTime changes in this
						// loop; each step multiplies it by 0.99.
						while (Pc > O.Pc)
						{	
							runTime = runTime * .99;
							myNwithdelta = OO.Column.Length / mya;
							vogt1 = b * this.InputGradient.DeltaComposition * t0 / 60 / runTime;
							vogtVariance = Math.Pow(Math.Pow(t0 * ((1 / vogt1) + 1), 2) / myNwithdelta + Math.Pow(OSigma * OO.t0 / OO.Column.V0, 2) + Math.Pow(OTau, 2), 0.5);
							Pc = 1 + 60 * runTime / (4 * vogtVariance);
							// Below 0.25, Pc is forced to O.Pc so that this loop ends.
							if (runTime < .25)		Pc = O.Pc;
						}

						testRunTime = runTime;
						if (testRunTime < .25)	newRunTime = testRunTime;
						ResultPc = Pc;
					}
					// Final flow and pressure are rebuilt from the last accepted t0.
					OO.FlowRate = OO.Column.V0 / (t0 / 60);
					OO.Pressure = (OO.FlowRate/60) * InputSolvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1000 / (Math.Pow(OO.Dp,2)) / 1000000;
			}
			else
			{
				// When the input Pc is not exceeded, these placeholders go through the limit
				// checks below, and Pc is reported as 0 because ResultPc was never set.
				OO.Pressure = 100000;
				OO.FlowRate = 100;
			}

			OO.RunTime = runTime;
			OO.Pc = ResultPc;

			OO.InjectionVolume = CalculateInjectionVolume(OO.Column);

			GradientProfile(OO, Calculations.GradientType.ShortestAnalysis);

			if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate))
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Pressure too high");
			}
			if (OO.FlowRate > mf.MaxFlowRate)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Flow too high");
			}

			return OO;
		}
		
		/// <summary>
		/// Same flow scaling as the isocratic ScaledIsoCalc: area ratio, times the inverse
		/// particle-size ratio for UPLC.
		/// </summary>
		public CalcSysParams ScaledGradientCalc(ColumnDefinition outputColumn, Calculations.SystemType type)
		{
			double scaledFlowRate = O.FlowRate;
			switch(type)
			{
				case SystemType.HPLC:
					scaledFlowRate = O.FlowRate * (outputColumn.CrossSectionalArea / O.Column.CrossSectionalArea);
					break;
				case SystemType.UPLC:
					scaledFlowRate = O.FlowRate * (outputColumn.CrossSectionalArea / O.Column.CrossSectionalArea) * (O.Column.ParticleSize / outputColumn.ParticleSize);
					break;
				default:
					scaledFlowRate = O.FlowRate;
					break;
			}
			return ScaledGradientCalc(outputColumn, scaledFlowRate);
		}

		/// <summary>
		/// Scales a gradient method to outputColumn at a given flow. Run time scales with the
		/// dead-time ratio, e.g. O.RunTime 10 with OO.t0 half of O.t0 gives 5. Gradient k and Pc
		/// are recomputed from it before the profile rebuild and the limit checks.
		/// </summary>
		public CalcSysParams ScaledGradientCalc(ColumnDefinition outputColumn, double adjustedFlowRate)
		{
			CalcSysParams OO = new CalcSysParams(outputColumn);
			OO.k = O.k;
			OO.FlowRate = adjustedFlowRate;
			double OSigma;
			double OTau;
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), true);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), true);
			double a;

			a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / OO.u + Math.Pow(OO.Dp, 2.0) * OO.u / (Calculations.sngC * O.Dm);
			double runtime = this.O.RunTime * OO.t0 / O.t0;
			// DeltaComposition is read from O's stored profile, not from InputGradient.
			OO.k = runtime / (OO.t0 * this.b * O.GradientProfile.DeltaComposition);

			OO.Plates = OO.Column.Length / a;
			double VarSum = (Math.Pow(OO.Vr, 2.0))/OO.Plates + (Math.Pow(OSigma, 2.0)) + (Math.Pow(OTau, 2.0) * Math.Pow((OO.FlowRate/60), 2.0));
			
			OO.Plates = Math.Pow(OO.Vr, 2.0) / VarSum;
			OO.Pc = 1 + Math.Pow(OO.Plates, 0.5) / 4 * this.b * this.O.GradientProfile.DeltaComposition / ((this.b * this.O.GradientProfile.DeltaComposition) * OO.t0 / runtime + 1);

			OO.Pressure = (OO.FlowRate/60) * O.Solvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1000 / (Math.Pow(OO.Dp,2)) / 1000000;
			if (mf.OutputUPLC && this.AdjustForSystemPressure)
				OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
			
			OO.RunTime = runtime;
			OO.InjectionVolume = CalculateInjectionVolume(OO.Column);

			GradientProfile(OO, GradientType.Scaled);

			if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate))
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Pressure too high");
			}
			if (OO.FlowRate > mf.MaxFlowRate)
			{
				OO.Invalid = true;
				OO.invalidReasons.Add("Flow too high");
			}

			return OO;
		}

		/// <summary>
		/// Re-evaluates a previous gradient result at a user-chosen flow. It reuses sysParams'
		/// column and gradient profile, recomputes plates, Pc and pressure, and rescales profile
		/// times by oldFlow/newFlow.
		/// </summary>
		public CalcSysParams CustomFlowScaledGradientCalc(CalcSysParams sysParams, double adjustedFlowRate)
		{
			double oldFlowrate = sysParams.FlowRate;
			CalcSysParams OO = new CalcSysParams(sysParams.Column);
			OO.FlowRate = adjustedFlowRate;
			// The rescaling below builds new entries and replaces OO.GradientProfile, so the
			// entries of sysParams' profile are only read.
			OO.GradientProfile = sysParams.GradientProfile;
			OO.k = O.k;
			double OSigma;
			double OTau;
			OSigma = GetSigma(GetSystemType(mf.CalcOutputMode), true);
			OTau = GetTau(GetSystemType(mf.CalcOutputMode), true);
			double a;

			a = Calculations.sngA * OO.Dp + Calculations.sngB * O.Dm / OO.u + Math.Pow(OO.Dp, 2.0) * OO.u / (Calculations.sngC * O.Dm);
			double runtime = this.O.RunTime * OO.t0 / O.t0;
			OO.k = runtime / (OO.t0 * this.b * O.GradientProfile.DeltaComposition);

			OO.Plates = OO.Column.Length / a;
			double VarSum = (Math.Pow(OO.Vr, 2.0))/OO.Plates + (Math.Pow(OSigma, 2.0)) + (Math.Pow(OTau, 2.0) * Math.Pow((OO.FlowRate/60), 2.0));
			
			OO.Plates = Math.Pow(OO.Vr, 2.0) / VarSum;
			OO.Pc = 1 + Math.Pow(OO.Plates, 0.5) / 4 * this.b * this.O.GradientProfile.DeltaComposition / ((this.b * this.O.GradientProfile.DeltaComposition) * OO.t0 / runtime + 1);

			OO.Pressure = (OO.FlowRate/60) * O.Solvent.MaxViscosity * OO.Column.Length / OO.Column.CrossSectionalArea * 1000 / (Math.Pow(OO.Dp,2)) / 1000000;
			if (mf.OutputUPLC && this.AdjustForSystemPressure)
				OO.Pressure += (InputSolvent.MaxViscosity / Calculations.ViscWat20C) * OO.FlowRate * SystemPressureAdjustment;	//adjust the pressure for composition if it's a UPLC system
			
			OO.RunTime = runtime;
			OO.InjectionVolume = CalculateInjectionVolume(OO.Column);

			// Times are multiplied by oldFlowrate/FlowRate, so going from 0.5 to 1.0 halves each
			// time; RunTime then becomes the last entry's time, replacing the value set above.
			GradientProfile(OO, oldFlowrate);

			// For HPLC output no limit flags are set.
			if (mf.OutputUPLC)
			{
				if (OO.Pressure > GetScaledMaxPressure(OO.FlowRate))
				{
					OO.Invalid = true;
					OO.invalidReasons.Add("Pressure too high");
				}

				if (OO.FlowRate > mf.MaxFlowRate)
				{
					OO.Invalid = true;
					OO.invalidReasons.Add("Flow too high");
				}
			}
			return OO;
		}

		/// <summary>
		/// Sets the pre-injector delay or gradient hold needed to match dwell volumes. Outside
		/// toScale mode the source pump's dwell is scaled by the empty-volume ratio of the new and
		/// input columns and compared with the target pump's dwell. For example, a source dwell of
		/// 1.0 with a ratio of 0.25 gives 0.25; against a target dwell of 0.1 the difference is
		/// -0.15, which becomes a 0.15 hold.
		/// </summary>
		public void SetGradientOffset(GradientParameters gp, CalcSysParams np)
		{
			gp.PreInjectorDelay = 0;
			gp.GradientHold = 0;

			if (mf.CalcOutputMode != MainForm.CalculatorOutputMode.toScale)
			{
				double newFD = mf.fromPump.DwellVolume * np.Column.EmptyVolume / O.Column.EmptyVolume;

				double delayVolume = mf.toPump.DwellVolume - newFD;
				// Differences within ±0.01 leave both values at 0.
				if (delayVolume > 0.01) gp.PreInjectorDelay = delayVolume;
				else if (delayVolume < -0.01) gp.GradientHold = -delayVolume;
			}
		}

		/// <summary>
		/// Rebuilds O's gradient table for the system np. Times have the input initial hold removed
		/// and are scaled by np.RunTime/O.RunTime. When the first two entries have equal organic,
		/// every later entry is also shifted by a hold. That hold is the input hold volume plus
		/// source dwell, scaled by empty volume and reduced by the target dwell. The profile needs
		/// at least two entries.
		/// </summary>
		public void GradientProfile(CalcSysParams np, GradientType gradtype)	
		{
			GradientParameters tempGradParams = new GradientParameters();
			double InitialHold = 0;
			double[] oldTimes = new double[O.GradientProfile.Entries.Count];
			
			GradientEntry prevEntry = null;

			double IH = O.GradientProfile.InitialHold * InputFlowRate;
			if (mf.CalcOutputMode != MainForm.CalculatorOutputMode.toScale)
				IH += mf.fromPump.DwellVolume;

			// For example, a hold volume of 1.5 with input and new empty volumes 4 and 1 gives
			// 0.375, and a target dwell of 0.1 reduces it to 0.275.
			InitialHold = IH / (O.Column.EmptyVolume / np.Column.EmptyVolume);
			if (mf.CalcOutputMode != MainForm.CalculatorOutputMode.toScale)
				InitialHold -= mf.toPump.DwellVolume;
			
			SetGradientOffset(tempGradParams, np);

			GradientEntry zeroEntry = O.GradientProfile.Entries[0];
			GradientEntry firstEntry = O.GradientProfile.Entries[1];
			bool zeroEntrySegmentStart = zeroEntry.CompAce + zeroEntry.CompMeth == firstEntry.CompAce + firstEntry.CompMeth;

			for (int i = 0; i < O.GradientProfile.Entries.Count; i++)
			{
				GradientEntry NewEntry = new GradientEntry();				// a new entry so that the old profile isn't overwritten

				if (mf.OutputUPLC)
				{
					// Only for UPLC output is a negative hold clamped to 0; for other outputs a
					// negative hold can pull times earlier.
					if (InitialHold < 0) InitialHold = 0;
				}
				
				// The hold time is the hold volume divided by the new flow, e.g. 0.275 / 0.5 =
				// 0.55, and is added to every entry after the first.
				if (i > 0 && zeroEntrySegmentStart)
					oldTimes[i] = InitialHold / np.FlowRate;
				else oldTimes[i] = 0;
 
				switch(gradtype)
				{
					case GradientType.ShortestAnalysis:
					case GradientType.MaximumPeakCapacity:
					case GradientType.Scaled:

						NewEntry.Time = ((O.GradientProfile.Entries[i].Time - O.GradientProfile.InitialHold) * (np.RunTime / O.RunTime)) + oldTimes[i];
						break;
				}

				// Times pulled below zero by the hold removal are clamped to 0.
				if (NewEntry.Time < 0) NewEntry.Time = 0;

				// Entries closer than 0.01 but not equal are spaced out to exactly 0.01 after the
				// previous one; equal times are left as they are.
				if (prevEntry != null && (NewEntry.Time - prevEntry.Time) > 0 && (NewEntry.Time - prevEntry.Time) < 0.01)
				{
					NewEntry.Time = prevEntry.Time + 0.01;
				}

				NewEntry.FlowRate = np.FlowRate;
				NewEntry.CompMeth = O.GradientProfile.Entries[i].CompMeth;
				NewEntry.CompAce = O.GradientProfile.Entries[i].CompAce;
				NewEntry.CompAqueous = O.GradientProfile.Entries[i].CompAqueous;
				NewEntry.CompOther = O.GradientProfile.Entries[i].CompOther;

				if (prevEntry != null)
				{
					NewEntry.SegmentDuration = NewEntry.Time - prevEntry.Time;
					NewEntry.SegmentDeltaPercentOrganic = NewEntry.CompAce + NewEntry.CompMeth - prevEntry.CompAce - prevEntry.CompMeth;

					// Segment values are computed with the new column's V0 and the source pump's
					// dwell volume.
					NewEntry.CalculateSegment(np.Column.V0, mf.fromPump.DwellVolume);
				}
				else
				{
					NewEntry.SegmentDuration = 0;
					NewEntry.SegmentDeltaPercentOrganic = 0;
				}

				tempGradParams.Entries.Add(NewEntry);
				prevEntry = NewEntry;
			}

			np.GradientProfile = tempGradParams;
			// RunTime becomes the last entry's time, replacing whatever the caller stored earlier.
			np.RunTime = tempGradParams.Entries[tempGradParams.Entries.Count-1].Time;
		}

		/// <summary>
		/// Rescales np's existing gradient table by oldFlowRate/np.FlowRate without hold or
		/// run-time scaling, applies the same dwell offsets and sets RunTime to the last entry's
		/// time.
		/// </summary>
		public void GradientProfile(CalcSysParams np, double oldFlowRate)	
		{
			GradientParameters tempGradParams = new GradientParameters();
			SetGradientOffset(tempGradParams, np);

			double NewTime;
			double timeScale = oldFlowRate / np.FlowRate;

			GradientEntry prevEntry = null;

			for (int i = 0; i < np.GradientProfile.Entries.Count; i++)
			{
				GradientEntry NewEntry = new GradientEntry();				// a new entry so that the old profile isn't overwritten

				NewEntry.FlowRate = np.FlowRate;
				NewEntry.Time = timeScale * np.GradientProfile.Entries[i].Time;
				NewEntry.CompMeth = np.GradientProfile.Entries[i].CompMeth;
				NewEntry.CompAce = np.GradientProfile.Entries[i].CompAce;
				NewEntry.CompAqueous = np.GradientProfile.Entries[i].CompAqueous;
				NewEntry.CompOther = np.GradientProfile.Entries[i].CompOther;

				if (prevEntry != null)
				{
					NewEntry.SegmentDuration = NewEntry.Time - prevEntry.Time;
					NewEntry.SegmentDeltaPercentOrganic = NewEntry.CompAce + NewEntry.CompMeth - prevEntry.CompAce - prevEntry.CompMeth;

					NewEntry.CalculateSegment(np.Column.V0, mf.fromPump.DwellVolume);
				}
				else
				{
					NewEntry.SegmentDuration = 0;
					NewEntry.SegmentDeltaPercentOrganic = 0;
				}

				tempGradParams.Entries.Add(NewEntry);
				prevEntry = NewEntry;
			}

			np.GradientProfile = tempGradParams;
			np.RunTime = tempGradParams.Entries[tempGradParams.Entries.Count-1].Time;
		}

		public double CalculateInjectionVolume(ColumnDefinition newColumn)
		{
			return CalculateInjectionVolume(O.InjectionVolume, newColumn.ID, O.Column.ID, newColumn.Length, O.Column.Length);
		}

		/// <summary>
		/// Scales injection volume by column volume (ID^2 times length). For example, going from
		/// 4.6 x 150 to 2.1 x 50 gives 220.5/3174 ≈ 0.0695, so 10 becomes about 0.69. A zero old ID
		/// or length divides by zero.
		/// </summary>
		public double CalculateInjectionVolume(double oldInjectionVolume, double newID, double oldID, double newLength, double oldLength)
		{
			double changedRatio = Math.Pow(newID, 2) * newLength / (Math.Pow(oldID, 2) * oldLength);
			return oldInjectionVolume * changedRatio;
		}
		
		/// <summary>
		/// The limit is looked up at the given flow, so it can differ between flow rates.
		/// </summary>
		public double GetScaledMaxPressure(double flowrate)
		{
			return Envelope.MaxPressure(flowrate);
		}

		/// <summary>
		/// A new envelope is built from the form's current limits on every access, so changes on
		/// the form take effect on the next check.
		/// </summary>
		public FlowPressure Envelope
		{
			get
			{
				return new FlowPressure(mf.MaxPressure, mf.MaxFlowRate, mf.LoMaxPressure, mf.LoMaxFlowRate);
			}
		}

		/// <summary>
		/// Static, so it is shared by all instances; it is raised with a null sender.
		/// </summary>
		static public event EventHandler PressureChanged;
		protected static void OnPressureChanged(EventArgs e)
		{
			if (PressureChanged != null)
				PressureChanged(null, e);
		}

		PressureUnit _PressureUnits = PressureUnit.bar;
		
		/// <summary>
		/// Multiplier from bar to the chosen unit: 10 bar gives 145.04 psi or 1000 kPa. Unlisted
		/// enum values fall back to 1.0, as for bar.
		/// </summary>
		public static double PressureFactor(PressureUnit pu)
		{
			switch (pu)
			{
				case PressureUnit.bar:
					return 1.0;
				case PressureUnit.psi:
					return 14.5037738;
				case PressureUnit.kPa:
					return 100.0;
				default:
					return 1.0;
			}
		}
		/// <summary>
		/// Looks up the display text by resource key; any value other than psi or kPa shows bar.
		/// </summary>
		public static string PressureUnitsText(PressureUnit pu)
		{
			switch (pu)
			{
				case PressureUnit.psi:
					return Resources.GetString("mnu_psi");
				case PressureUnit.kPa:
					return Resources.GetString("mnu_kPa");
				default:
					return Resources.GetString("mnu_bar");
			}
		}

		/// <summary>
		/// Setting the same unit again does not raise PressureChanged; only a real change does.
		/// </summary>
		public PressureUnit PressureUnits
		{
			get {return _PressureUnits;}
			set
			{
				if (_PressureUnits != value)
				{
					_PressureUnits = value;
					OnPressureChanged(new EventArgs());
				}
			}
		}

	}
}
