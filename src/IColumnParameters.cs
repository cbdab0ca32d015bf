/*
 * Defines a column-parameter source: gradient and output mode flags, column geometry, injection
 * and dwell volumes, and a pressure limit. It also exposes read-only column volume and display
 * precisions, a write-only title, and XML load and save methods that each return a bool.
 */
using System;
using System.Xml;

namespace Talrelor.DALLENOR
{
    public delegate void dataModifiedHandler(object sender, System.EventArgs e);
	/// <summary>
	/// Interface for Column Parameters 
	/// </summary>
	public interface IColumnParameters 
	{
		bool GradientMode	{get;set;}
		bool OutputMode	{get;set;}
		double ColumnLength	{get;set;}
		double ColumnDiameter	{get;set;}
		double ParticleSize {get;set;}
		double InjectionVolume {get;set;}
		double DwellVolume  {get;set;}
        double ColumnVolume {get;}
		double MaxPressure {get;set;}
        int FlowPrecision {get;}
        int CompPrecision {get;}
		String Title {set;}
		bool SetFromXml(XmlNode node);
		bool WriteToXml(XmlWriter xtw);
	}
}
