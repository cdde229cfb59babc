/*
 * Holds a serializable list of printing settings, created empty so callers can add to it without a
 * null check.
 */
using System;
using System.Collections.Generic;

namespace Entities.Configuration
{
	[Serializable]
	public class AdvPrintingConfig
	{
		public List<PrintingSetting> PrintingSettings;

		public AdvPrintingConfig()
		{
			PrintingSettings = new List<PrintingSetting>();
		}
	}
}
