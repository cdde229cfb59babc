using System;
using EmbeddedResources;
using Startup.ErrorReporting;

internal sealed class Program
{
	private static Program instance;

	static Program()
	{
		RunStartupTask();
		RunSecondStage();
		RunThirdStage();
	}

	[STAThread]
	private static void Main()
	{
		ResourceLoader.EnsureInstance();
		Bootstrap.RuntimeSetup.Initialize();
		if (GetInstance() != null)
		{
			return;
		}
		CrashReporter.RunApplication();
	}

	internal static bool IsInstanceMissing()
	{
		return instance == null;
	}

	internal static Program GetInstance()
	{
		return instance;
	}

	internal static void RunStartupTask()
	{
		Localization.StringTable.Initialize();
	}

	internal static void RunSecondStage()
	{
		ResourceLoader.EnsureInstance();
	}

	internal static void RunThirdStage()
	{
		Bootstrap.RuntimeSetup.Initialize();
	}
}
