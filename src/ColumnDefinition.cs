/*
 * Holds a column's length, inner diameter, particle size and sample molecular weight, and derives
 * other views from them: millimetre and micrometre forms, cross-sectional area, empty volume and
 * V0. The *10 and *10000 factors mean Length, ID and ParticleSize are held in centimetres. The
 * default particle size of 0.00018 therefore reads as 1.8 µm. Equality and the hash both use all
 * four stored values.
 */
using System;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Definition for a column.
	/// </summary>
	public class ColumnDefinition
	{
		private double _Length		=1;
		private double _ID			=1;
		private double _ParticleSize=0.00018;
		private double _MWofSample	=100;
		
		public ColumnDefinition() {}
        public ColumnDefinition(double length, double diameter)
        {
            _Length = length;
            _ID = diameter;
        }
        public ColumnDefinition(double length, double diameter,double particlesize,double mwofsample)
        {
            _Length = length;
            _ID = diameter;
            _ParticleSize = particlesize;
            _MWofSample = mwofsample;
        }
        public ColumnDefinition(ColumnDefinition column)
        {
            _Length     =column.Length;
            _ID         =column.ID;
            _ParticleSize   =column.ParticleSize;
            _MWofSample     =column.MWofSample;
        }
        public double Length {set {_Length=value;}get {return _Length;}}
        public double LengthMM {get {return (_Length*10);}}
        public double ID {set {_ID=value;}get {return _ID;}}
        public double DiameterMM {get {return (_ID*10);}}
        public double ParticleSize {set {_ParticleSize=value;}get {return _ParticleSize;}}
        public double ParticleSizeUM {get {return (_ParticleSize*10000);}}
        /// <summary>
        /// For Length 10 and ID 0.21, the area is π·0.105² ≈ 0.03464, giving an empty volume of
        /// about 0.3464.
        /// </summary>
        public double EmptyVolume {get {return (Length*CrossSectionalArea);}}
        /// <summary>
        /// V0 is taken as 66% of the empty volume, so the example above gives about 0.2286.
        /// </summary>
        public double V0 {get {return 0.66*EmptyVolume;}}
        public double CrossSectionalArea {get {return Math.PI * Math.Pow((0.5*ID),2);}}
        public double MWofSample {set {_MWofSample=value;}get {return _MWofSample;}}
        public override bool Equals(object obj)
        {
            // A null or a different type falls back to object equality, which is false for null.
            if(obj==null || !(obj is ColumnDefinition)) return base.Equals(obj);
            ColumnDefinition cd = (ColumnDefinition)obj;
            if (this.Length==cd.Length && this.ID==cd.ID &&
                this.ParticleSize==cd.ParticleSize &&this.MWofSample==cd.MWofSample) return true;
            return false;
        }
        public override int GetHashCode()
        {
            // Equal stored values format to equal strings and so give equal hashes, which keeps
            // this consistent with Equals.
            String hashString = this.Length.ToString()+this.ID.ToString()+this.ParticleSize.ToString()+this.MWofSample.ToString();
            return hashString.GetHashCode();
        }
	}
}
