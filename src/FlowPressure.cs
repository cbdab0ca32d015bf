/*
 * Models a pressure ceiling that depends on flow rate: flat at the high maximum up to one flow
 * limit, then falling along a straight line to the second limit, and zero outside that range.
 */
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
	public class FlowPressure
	{
		public double HiMaxPressureBar;
		public double HiMaxPressureFlowRateLimit;
		public double LoMaxPressureBar;
		public double LoMaxPressureFlowRateLimit;
		private double intercept;
		private double slope;

		public FlowPressure(double hiMaxP, double hiMaxF, double loMaxP, double loMaxF)
		{
			this.HiMaxPressureBar = hiMaxP;
			this.HiMaxPressureFlowRateLimit = hiMaxF;
			this.LoMaxPressureBar = loMaxP;
			this.LoMaxPressureFlowRateLimit = loMaxF;
			// Line through the points (hiMaxF, hiMaxP) and (loMaxF, loMaxP); for (1, 400) and (5,
			// 200) the slope is -50 and the intercept 450.
			this.slope = (HiMaxPressureBar-LoMaxPressureBar)/(HiMaxPressureFlowRateLimit-LoMaxPressureFlowRateLimit);
			this.intercept = HiMaxPressureBar-this.slope*HiMaxPressureFlowRateLimit;
		}

		/// <summary>
		///  given the flowrate (ml/min), return the max pressure (bar)
		/// </summary>
		/// <param name="flowRate">(ml/min)</param>
		/// <returns>max pressure (bar)</returns>

		public double MaxPressure(double flowRate)
		{
			// A negative flow, or a flow past the low-pressure flow limit, yields zero.
			if (flowRate < 0.0 || flowRate > this.LoMaxPressureFlowRateLimit)
				return 0.0;
				
			double maxPressure = this.HiMaxPressureBar;
			// With the example line, a flow of 3 gives 300 bar.
			if (flowRate > this.HiMaxPressureFlowRateLimit)
				maxPressure = this.slope * flowRate + this.intercept;
			return maxPressure;
		}

		public double Slope
		{
			get { return this.slope; }
		}
		public double Intercept
		{
			get { return this.intercept; }
		}
	} //FlowPressure class
}
