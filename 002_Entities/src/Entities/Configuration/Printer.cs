/*
 * Holds a printer's shown and real names, color flag, and duplex modes for portrait and landscape
 * pages.
 */
using System.Drawing.Printing;

namespace Entities.Configuration;

public class Printer
{
	public bool IsColorPrinter;

	public string VisibleName;

	public string RealName;

	public Duplex PortraitDuplex;

	public Duplex LandscapeDuplex;

	/// <summary>
	/// Returns the stored IsColorPrinter flag; no device is queried.
	/// </summary>
	public bool SupportColor()
	{
		return IsColorPrinter;
	}

	public Printer()
	{
	}
}
