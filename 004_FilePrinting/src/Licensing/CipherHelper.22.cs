using System;

namespace Licensing
{
	internal sealed partial class CipherHelper
	{
		internal sealed partial class ClientOptions
		{
			public void LoadLicenseSettings(CipherHelper.ConfigParser parser)
			{
				CipherHelper.ConfigNode node = (CipherHelper.ConfigNode)VisitLink(parser.GetDocument(), BoxInt(30676));
				ShowHeaders = EbonyHolder.Call(node.GetChildValue((string)BoxInt(30712)), EbonyHolder.Slot5);

				try
				{
					if (ResolvePath(node, BoxInt(31028)) != null)
					{
						ConfirmOnExit = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(31028)), EbonyHolder.Slot5);
					}
					else
					{
						ConfirmOnExit = false;
					}
				}
				catch
				{
					ConfirmOnExit = false;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(31060)) == null)
					{
						EnableLogging2 = false;
					}
					else
					{
						EnableLogging2 = EbonyHolder.Call((string)ResolvePath(node, BoxInt(31060)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					EnableLogging2 = false;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(30774)) != null)
					{
						ShowStatusBar = EbonyHolder.Call(node.GetChildValue((string)BoxInt(30774)), EbonyHolder.Slot5);
					}
					else
					{
						ShowStatusBar = true;
					}
				}
				catch
				{
					ShowStatusBar = true;
				}

				try
				{
					if (node.GetChildValue(Localization.StringTable.GetString(30878)) == null)
					{
						AutoSave = false;
					}
					else
					{
						AutoSave = EbonyHolder.Call((string)ResolvePath(node, BoxInt(30878)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					AutoSave = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(30830)) != null)
					{
						ShowBreadcrumbs = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(30830)), EbonyHolder.Slot5);
					}
					else
					{
						ShowBreadcrumbs = false;
					}
				}
				catch
				{
					ShowBreadcrumbs = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(30958)) != null)
					{
						string recentText = StringReplacer.Call(StringReplacer.Call(StringReplacer.Call(ResolvePath(node, BoxInt(30958)), (string)BoxInt(14914), (string)BoxInt(28104), SingletonHolder094.Instance01), (string)BoxInt(30952), (string)BoxInt(28098), SingletonHolder094.Instance01), (string)BoxInt(30928), Localization.StringTable.GetString(34544), SingletonHolder094.Instance01);
						char[] separators = new char[1];
						separators[0] = ';';
						string[] recentItems = SplitHolder.Call(recentText, separators, StringSplitOptions.RemoveEmptyEntries, SplitHolder.Instance);
						ClearList(RecentFiles);
						if (recentItems.Length == 0)
						{
							RecentFiles.Add((string)BoxInt(30650));
						}
						else if (!JasperHolder.Call(recentItems[0], (string)BoxInt(37836), JasperHolder.Tertiary) && !JasperHolder.Call(recentItems[0], (string)BoxInt(37860), JasperHolder.Tertiary))
						{
							RecentFiles.Add(Localization.StringTable.GetString(30650));
						}
						RecentFiles.AddRange(recentItems);
					}
				}
				catch
				{
					ClearList(RecentFiles);
				}

				HeadValue = "";

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(31136)) == null)
					{
						FooterText = "";
					}
					else
					{
						FooterText = StringConcat.Call(ResolvePath(node, Localization.StringTable.GetString(31136)), ValueConverter.Slot2);
					}
				}
				catch
				{
					FooterText = "";
				}

				try
				{
					if (ResolvePath(node, BoxInt(31156)) != null)
					{
						BodyText = StringConcat.Call(ResolvePath(node, BoxInt(31156)), ValueConverter.Slot2);
					}
					else
					{
						BodyText = "";
					}
				}
				catch
				{
					BodyText = "";
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(31176)) == null)
					{
						ProxyUser = "";
					}
					else
					{
						ProxyUser = ResolvePath(node, BoxInt(31176));
					}
				}
				catch
				{
					ProxyUser = "";
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(31204)) != null)
					{
						ProxyDomain = ResolvePath(node, Localization.StringTable.GetString(31204));
					}
					else
					{
						ProxyDomain = "";
					}
				}
				catch
				{
					ProxyDomain = "";
				}

				if (node.GetChildValue((string)BoxInt(31402)) == null)
				{
					ShowClock = false;
				}
				else
				{
					ShowClock = EbonyHolder.Call(node.GetChildValue((string)BoxInt(31402)), EbonyHolder.Slot5);
				}

				if (node.GetChildValue(Localization.StringTable.GetString(31444)) != null)
				{
					UseUtc = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(31444)), EbonyHolder.Slot5);
				}
				else
				{
					UseUtc = false;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(31484)) == null)
					{
						ShowToolbar = true;
					}
					else
					{
						ShowToolbar = EbonyHolder.Call((string)ResolvePath(node, BoxInt(31484)), EbonyHolder.Slot5);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, BoxInt(31528)) != null)
					{
						WrapText = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(31528)), EbonyHolder.Slot5);
					}
					else
					{
						WrapText = false;
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(31566)) == null)
					{
						HighlightSyntax = false;
					}
					else
					{
						HighlightSyntax = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(31566)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					HighlightSyntax = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(31640)) == null)
					{
						ShowLabels = true;
					}
					else
					{
						ShowLabels = EbonyHolder.Call((string)ResolvePath(node, BoxInt(31640)), EbonyHolder.Slot5);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, BoxInt(31690)) == null)
					{
						EnableAnimations = false;
					}
					else
					{
						EnableAnimations = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(31690)), EbonyHolder.Slot5);
					}
				}
				catch
				{
				}

				try
				{
					if (node.GetChildValue(Localization.StringTable.GetString(31724)) == null)
					{
						AutoIndent = false;
					}
					else
					{
						AutoIndent = EbonyHolder.Call((string)ResolvePath(node, BoxInt(31724)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					AutoIndent = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(31762)) == null)
					{
						RememberWindow = false;
					}
					else
					{
						RememberWindow = EbonyHolder.Call(node.GetChildValue((string)BoxInt(31762)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					RememberWindow = false;
				}

				try
				{
					if (node.GetChildValue(Localization.StringTable.GetString(31810)) != null)
					{
						ShowWhitespace = EbonyHolder.Call((string)ResolvePath(node, BoxInt(31810)), EbonyHolder.Slot5);
					}
					else
					{
						ShowWhitespace = true;
					}
				}
				catch
				{
					ShowWhitespace = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(31856)) == null)
					{
						ConfirmDelete = false;
					}
					else
					{
						ConfirmDelete = EbonyHolder.Call(node.GetChildValue((string)BoxInt(31856)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ConfirmDelete = false;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(31902)) != null)
					{
						UseCache = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(31902)), EbonyHolder.Slot5);
					}
					else
					{
						UseCache = false;
					}
				}
				catch
				{
					UseCache = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(31956)) == null)
					{
						ShowStatusIcons = true;
					}
					else
					{
						ShowStatusIcons = EbonyHolder.Call((string)ResolvePath(node, BoxInt(31956)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowStatusIcons = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32030)) == null)
					{
						AllowResize = true;
					}
					else
					{
						AllowResize = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(32030)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					AllowResize = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32104)) == null)
					{
						StartMinimized = false;
					}
					else
					{
						StartMinimized = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32104)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					StartMinimized = false;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(32140)) != null)
					{
						PlaySounds = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32140)), EbonyHolder.Slot5);
					}
					else
					{
						PlaySounds = false;
					}
				}
				catch
				{
					PlaySounds = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32178)) != null)
					{
						ShowTooltips = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(32178)), EbonyHolder.Slot5);
					}
					else
					{
						ShowTooltips = false;
					}
				}
				catch
				{
					ShowTooltips = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32224)) == null)
					{
						CompactMode = false;
					}
					else
					{
						CompactMode = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32224)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					CompactMode = false;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(32262)) == null)
					{
						ShowGridLines = false;
					}
					else
					{
						ShowGridLines = EbonyHolder.Call(node.GetChildValue((string)BoxInt(32262)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowGridLines = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32298)) != null)
					{
						UseDarkTheme = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(32298)), EbonyHolder.Slot5);
					}
					else
					{
						UseDarkTheme = false;
					}
				}
				catch
				{
					UseDarkTheme = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32340)) == null)
					{
						TrackChanges = false;
					}
					else
					{
						TrackChanges = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32340)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					TrackChanges = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32422)) == null)
					{
						AllowDrop = false;
					}
					else
					{
						AllowDrop = EbonyHolder.Call(node.GetChildValue((string)BoxInt(32422)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					AllowDrop = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32462)) != null)
					{
						SnapToGrid = EbonyHolder.Call(node.GetChildValue((string)BoxInt(32462)), EbonyHolder.Slot5);
					}
					else
					{
						SnapToGrid = false;
					}
				}
				catch
				{
					SnapToGrid = false;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(32378)) != null)
					{
						DoubleClickOpens = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32378)), EbonyHolder.Slot5);
					}
					else
					{
						DoubleClickOpens = false;
					}
				}
				catch
				{
					DoubleClickOpens = false;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(32508)) == null)
					{
						AutoComplete = false;
					}
					else
					{
						AutoComplete = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32508)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					AutoComplete = false;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(32540)) != null)
					{
						ShowPreview = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32540)), EbonyHolder.Slot5);
					}
					else
					{
						ShowPreview = true;
					}
				}
				catch
				{
					ShowPreview = true;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(32572)) == null)
					{
						ConfirmOverwrite = true;
					}
					else
					{
						ConfirmOverwrite = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(32572)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ConfirmOverwrite = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32648)) == null)
					{
						AutoRefresh = false;
					}
					else
					{
						AutoRefresh = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32648)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					AutoRefresh = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32712)) == null)
					{
						KeepBackups = false;
					}
					else
					{
						KeepBackups = EbonyHolder.Call(node.GetChildValue((string)BoxInt(32712)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					KeepBackups = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32762)) == null)
					{
						ShowHidden = false;
					}
					else
					{
						ShowHidden = EbonyHolder.Call((string)ResolvePath(node, BoxInt(32762)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowHidden = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32826)) != null)
					{
						ReadOnlyMode = EbonyHolder.Call(node.GetChildValue((string)BoxInt(32826)), EbonyHolder.Slot5);
					}
					else
					{
						ReadOnlyMode = false;
					}
				}
				catch
				{
					ReadOnlyMode = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32890)) == null)
					{
						IsFirstRun = false;
					}
					else
					{
						IsFirstRun = EbonyHolder.Call(node.GetChildValue((string)BoxInt(32890)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					IsFirstRun = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(32952)) != null)
					{
						ShowRuler = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(32952)), EbonyHolder.Slot5);
					}
					else
					{
						ShowRuler = false;
					}
				}
				catch
				{
					ShowRuler = false;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(33022)) == null)
					{
						ShowFooter = false;
					}
					else
					{
						ShowFooter = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(33022)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowFooter = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33080)) == null)
					{
						ShowIcons = true;
					}
					else
					{
						ShowIcons = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(33080)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowIcons = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33126)) == null)
					{
						ShowScrollbars = false;
					}
					else
					{
						ShowScrollbars = EbonyHolder.Call((string)ResolvePath(node, BoxInt(33126)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowScrollbars = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33194)) == null)
					{
						MaxHistory = 9;
					}
					else
					{
						MaxHistory = SingletonHolder087.Call((string)ResolvePath(node, BoxInt(33194)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
					MaxHistory = 9;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33274)) == null)
					{
						UseSmoothing = false;
					}
					else
					{
						UseSmoothing = EbonyHolder.Call((string)ResolvePath(node, BoxInt(33274)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					UseSmoothing = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33370)) == null)
					{
						ConfirmRefresh = false;
					}
					else
					{
						ConfirmRefresh = EbonyHolder.Call((string)ResolvePath(node, BoxInt(33370)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ConfirmRefresh = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33456)) == null)
					{
						ShowNotifications = true;
					}
					else
					{
						ShowNotifications = EbonyHolder.Call((string)ResolvePath(node, BoxInt(33456)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowNotifications = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(33508)) != null)
					{
						ShowExtras = EbonyHolder.Call((string)ResolvePath(node, BoxInt(33508)), EbonyHolder.Slot5);
					}
					else
					{
						ShowExtras = true;
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, BoxInt(33560)) != null)
					{
						ShowTitle = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(33560)), EbonyHolder.Slot5);
					}
					else
					{
						ShowTitle = true;
					}
				}
				catch
				{
				}

				if (ResolvePath(node, BoxInt(33766)) == null)
				{
					EnableSound = true;
				}
				else
				{
					EnableSound = EbonyHolder.Call(node.GetChildValue((string)BoxInt(33766)), EbonyHolder.Slot5);
				}

				LastSearch = node.GetChildValue(Localization.StringTable.GetString(33858));
				Culture = StringReplacer.Call(ResolvePath(node, BoxInt(33928)), Localization.StringTable.GetString(37880), SingletonHolder008.Call(SingletonHolder008.Instance02), SingletonHolder094.Instance01);
				Description = node.GetChildValue(Localization.StringTable.GetString(34008));

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(34048)) == null)
					{
						Font = "";
					}
					else
					{
						Font = ResolvePath(node, BoxInt(34048));
					}
				}
				catch
				{
					Font = "";
				}

				try
				{
					TimeZoneId = ResolvePath(node, BoxInt(33982));
					if (TimeZoneId == null)
					{
						TimeZoneId = "";
					}
				}
				catch
				{
					TimeZoneId = "";
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(34444)) == null)
					{
						FontFamily = "";
					}
					else
					{
						FontFamily = ResolvePath(node, BoxInt(34444));
					}
				}
				catch
				{
					FontFamily = "";
				}

				try
				{
					if (ResolvePath(node, BoxInt(34472)) == null)
					{
						DisplayName = BoxInt(28344);
					}
					else
					{
						DisplayName = ResolvePath(node, BoxInt(34472));
					}
				}
				catch
				{
					DisplayName = Localization.StringTable.GetString(28344);
				}

				try
				{
					if (ResolvePath(node, BoxInt(34506)) != null)
					{
						IconPath = ResolvePath(node, BoxInt(34506));
					}
					else
					{
						IconPath = BoxInt(28448);
					}
				}
				catch
				{
					IconPath = Localization.StringTable.GetString(28448);
				}

				Caption = ResolvePath(node, BoxInt(34088));
				if (Caption != null)
				{
					Caption = StringConcat.Call(Caption, ValueConverter.Slot2);
				}

				try
				{
					DateFormat = ResolvePath(node, BoxInt(34156));
					if (DateFormat == null)
					{
						DateFormat = "";
					}
				}
				catch
				{
					DateFormat = "";
				}

				try
				{
					ReportFooter = node.GetChildValue((string)BoxInt(34206));
					if (ReportFooter == null)
					{
						ReportFooter = "";
					}
				}
				catch
				{
					ReportFooter = "";
				}

				ShowProgress = EbonyHolder.Call(node.GetChildValue((string)BoxInt(34280)), EbonyHolder.Slot5);
				if (node.GetChildValue(Localization.StringTable.GetString(34340)) != null && IntComparer.Call(ResolvePath(node, Localization.StringTable.GetString(34340)), ServiceRegistry.MetricsService) > 0)
				{
					ShowWelcome = EbonyHolder.Call((string)ResolvePath(node, BoxInt(34340)), EbonyHolder.Slot5);
				}

				AddTextSource(ActiveReaderState, ResolvePath(node, BoxInt(34380)));
				Locale = node.GetChildValue((string)BoxInt(34402));

				string pairsText = (string)ResolvePath(node, Localization.StringTable.GetString(34594));
				char[] pairSeparators = new char[1];
				pairSeparators[0] = '|';
				string[] pairs = UnionHolder.Call(pairsText, pairSeparators, UnionHolder.Instance);
				for (int i = 0; i < pairs.Length / 2; i++)
				{
					SingletonHolder010.Call(Root, StringReplacer.Call(StringReplacer.Call(pairs[i * 2], (string)BoxInt(34550), Localization.StringTable.GetString(34544), SingletonHolder094.Instance01), (string)BoxInt(34566), Localization.StringTable.GetString(27274), SingletonHolder094.Instance01), StringReplacer.Call(StringReplacer.Call(pairs[i * 2 + 1], (string)BoxInt(34550), (string)BoxInt(34544), SingletonHolder094.Instance01), Localization.StringTable.GetString(34566), Localization.StringTable.GetString(27274), SingletonHolder094.Instance01), SingletonHolder010.Instance03);
				}

				IsDirty = EbonyHolder.Call(node.GetChildValue((string)BoxInt(34652)), EbonyHolder.Slot5);
				node = (CipherHelper.ConfigNode)VisitLink(ReadEntryText(parser), Localization.StringTable.GetString(34716));

				try
				{
					if (node.GetChildValue((string)BoxInt(36234)) == null)
					{
						ShowMenu = true;
					}
					else
					{
						ShowMenu = EbonyHolder.Call((string)ResolvePath(node, BoxInt(36234)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowMenu = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(36308)) != null)
					{
						Notes = ResolvePath(node, Localization.StringTable.GetString(36308));
					}
				}
				catch
				{
					Notes = "";
				}

				ShowDetails = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(34746)), EbonyHolder.Slot5);
				DefaultVisibility = EbonyHolder.Call((string)ResolvePath(node, BoxInt(34950)), EbonyHolder.Slot5);
				ShowHelp = DefaultVisibility;
				ShowSearch = DefaultVisibility;
				ShowStatus = DefaultVisibility;

				try
				{
					if (ResolvePath(node, BoxInt(35080)) == null)
					{
						ShowHelp = DefaultVisibility;
					}
					else
					{
						ShowHelp = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(35080)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowHelp = DefaultVisibility;
				}

				try
				{
					if (ResolvePath(node, BoxInt(34796)) != null)
					{
						ShowAxis = EbonyHolder.Call((string)ResolvePath(node, BoxInt(34796)), EbonyHolder.Slot5);
					}
					else
					{
						ShowAxis = true;
					}
				}
				catch
				{
					ShowAxis = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35144)) != null)
					{
						ShowSearch = EbonyHolder.Call(node.GetChildValue((string)BoxInt(35144)), EbonyHolder.Slot5);
					}
					else
					{
						ShowSearch = DefaultVisibility;
					}
				}
				catch
				{
					ShowSearch = DefaultVisibility;
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(35012)) == null)
					{
						ShowStatus = DefaultVisibility;
					}
					else
					{
						ShowStatus = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(35012)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowStatus = DefaultVisibility;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35210)) == null)
					{
						EnablePan = true;
					}
					else
					{
						EnablePan = EbonyHolder.Call((string)ResolvePath(node, BoxInt(35210)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					EnablePan = true;
				}

				if (ResolvePath(node, BoxInt(34846)) != null)
				{
					ShowLegend = EbonyHolder.Call((string)ResolvePath(node, BoxInt(34846)), EbonyHolder.Slot5);
				}
				else
				{
					ShowLegend = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(34898)) != null)
					{
						ShowGrid = EbonyHolder.Call((string)ResolvePath(node, BoxInt(34898)), EbonyHolder.Slot5);
					}
					else
					{
						ShowGrid = true;
					}
				}
				catch
				{
					ShowGrid = true;
				}

				if (ResolvePath(node, Localization.StringTable.GetString(35554)) != null)
				{
					LicenseFlag = EbonyHolder.Call((string)ResolvePath(node, BoxInt(35554)), EbonyHolder.Slot5);
				}
				else
				{
					LicenseFlag = false;
				}

				if (ResolvePath(node, Localization.StringTable.GetString(35296)) == null)
				{
					LicenseFlag = false;
				}
				else
				{
					LicenseFlag = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(35296)), EbonyHolder.Slot5);
				}

				IsLocked = false;

				if (node.GetChildValue((string)BoxInt(36608)) != null)
				{
					Flushed = EbonyHolder.Call((string)ResolvePath(node, BoxInt(36608)), EbonyHolder.Slot5);
				}
				else
				{
					Flushed = false;
				}

				if (node.GetChildValue(Localization.StringTable.GetString(36812)) != null)
				{
					ShowWatermark = EbonyHolder.Call(node.GetChildValue((string)BoxInt(36812)), EbonyHolder.Slot5);
				}
				else
				{
					ShowWatermark = false;
				}

				if (ResolvePath(node, Localization.StringTable.GetString(36658)) == null)
				{
					Closed = false;
				}
				else
				{
					Closed = EbonyHolder.Call((string)ResolvePath(node, BoxInt(36658)), EbonyHolder.Slot5);
				}

				try
				{
					if (ResolvePath(node, BoxInt(36712)) != null)
					{
						DefaultMode = (LicenseLevels.LicenseLimit)EnumParser.Call(TypeResolver.Call(typeof(LicenseLevels.LicenseLimit).TypeHandle, TypeResolver.Instance), (string)ResolvePath(node, BoxInt(36712)), EnumParser.Instance);
					}
				}
				catch
				{
				}

				ShowSelection = EbonyHolder.Call(node.GetChildValue((string)BoxInt(35656)), EbonyHolder.Slot5);

				try
				{
					if (ResolvePath(node, BoxInt(35398)) == null)
					{
						ShowComments = false;
					}
					else
					{
						ShowComments = EbonyHolder.Call(node.GetChildValue((string)BoxInt(35398)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					ShowComments = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35436)) != null)
					{
						IncludeHeader = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(35436)), EbonyHolder.Slot5);
					}
					else
					{
						IncludeHeader = true;
					}
				}
				catch
				{
					IncludeHeader = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35474)) != null)
					{
						IsTrusted = EbonyHolder.Call((string)ResolvePath(node, BoxInt(35474)), EbonyHolder.Slot5);
					}
					else
					{
						IsTrusted = true;
					}
				}
				catch
				{
					IsTrusted = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35516)) != null)
					{
						EnableLogging = EbonyHolder.Call((string)ResolvePath(node, BoxInt(35516)), EbonyHolder.Slot5);
					}
					else
					{
						EnableLogging = true;
					}
				}
				catch
				{
					EnableLogging = true;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35704)) != null)
					{
						PrintFooters = EbonyHolder.Call((string)ResolvePath(node, BoxInt(35704)), EbonyHolder.Slot5);
					}
					else
					{
						PrintFooters = false;
					}
				}
				catch
				{
					PrintFooters = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(35760)) != null)
					{
						PrintBackground = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(35760)), EbonyHolder.Slot5);
					}
					else
					{
						PrintBackground = false;
					}
				}
				catch
				{
					PrintBackground = false;
				}

				try
				{
					if (ResolvePath(node, BoxInt(36394)) != null)
					{
						ShowAccent = EbonyHolder.Call((string)ResolvePath(node, BoxInt(36394)), EbonyHolder.Slot5);
					}
					else
					{
						ShowAccent = false;
					}
				}
				catch
				{
					ShowAccent = false;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(36456)) != null)
					{
						ShowBorders = EbonyHolder.Call((string)ResolvePath(node, Localization.StringTable.GetString(36456)), EbonyHolder.Slot5);
					}
					else
					{
						ShowBorders = true;
					}
				}
				catch
				{
					ShowBorders = true;
				}

				try
				{
					if (node.GetChildValue((string)BoxInt(36528)) == null)
					{
						Encrypted = false;
					}
					else
					{
						Encrypted = EbonyHolder.Call(node.GetChildValue(Localization.StringTable.GetString(36528)), EbonyHolder.Slot5);
					}
				}
				catch
				{
					Encrypted = false;
				}

				if (StringCompare.Call((string)ResolvePath(node, Localization.StringTable.GetString(35834)), (string)BoxInt(37912), JuniperHolder.Secondary))
				{
					DisplayMode = LicenseLevels.LicenseLimit.Trial_Days;
				}
				else
				{
					DisplayMode = LicenseLevels.LicenseLimit.Runtime_Minutes;
				}

				MarginLeft = SingletonHolder087.Call((string)ResolvePath(node, BoxInt(35878)), SingletonHolder087.Instance02);

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(36762)) != null)
					{
						Index = SingletonHolder087.Call((string)ResolvePath(node, Localization.StringTable.GetString(36762)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, BoxInt(35922)) != null)
					{
						MarginTop = SingletonHolder087.Call((string)ResolvePath(node, Localization.StringTable.GetString(35922)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(35964)) != null)
					{
						RetryCount = SingletonHolder087.Call((string)ResolvePath(node, BoxInt(35964)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(36016)) == null)
					{
						SelectedIndex = -1;
					}
					else
					{
						SelectedIndex = SingletonHolder087.Call((string)ResolvePath(node, Localization.StringTable.GetString(36016)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
					SelectedIndex = -1;
				}

				try
				{
					if (ResolvePath(node, BoxInt(36084)) != null)
					{
						MaxCount = SingletonHolder087.Call((string)ResolvePath(node, BoxInt(36084)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, BoxInt(36132)) != null)
					{
						Level = SingletonHolder087.Call((string)ResolvePath(node, BoxInt(36132)), SingletonHolder087.Instance02);
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, BoxInt(36190)) != null)
					{
						string createdYear = SingletonHolder059.Call(ResolvePath(node, Localization.StringTable.GetString(36190)), 0, 4, SingletonHolder059.Instance);
						string createdMonth = SingletonHolder059.Call(ResolvePath(node, BoxInt(36190)), 4, 2, SingletonHolder059.Instance);
						string createdDay = SingletonHolder059.Call(node.GetChildValue(Localization.StringTable.GetString(36190)), 6, 2, SingletonHolder059.Instance);
						CreatedAt = new DateTime(SingletonHolder087.Call(createdYear, SingletonHolder087.Instance02), SingletonHolder087.Call(createdMonth, SingletonHolder087.Instance02), SingletonHolder087.Call(createdDay, SingletonHolder087.Instance02));
					}
				}
				catch
				{
				}

				try
				{
					if (ResolvePath(node, Localization.StringTable.GetString(36876)) != null)
					{
						string stampYear = SingletonHolder059.Call(ResolvePath(node, Localization.StringTable.GetString(36876)), 0, 4, SingletonHolder059.Instance);
						string stampMonth = SingletonHolder059.Call(node.GetChildValue((string)BoxInt(36876)), 4, 2, SingletonHolder059.Instance);
						string stampDay = SingletonHolder059.Call(ResolvePath(node, Localization.StringTable.GetString(36876)), 6, 2, SingletonHolder059.Instance);
						Timestamp = new DateTime(SingletonHolder087.Call(stampYear, SingletonHolder087.Instance02), SingletonHolder087.Call(stampMonth, SingletonHolder087.Instance02), SingletonHolder087.Call(stampDay, SingletonHolder087.Instance02));
					}
				}
				catch
				{
				}

				node = ((CipherHelper.ConfigCollection)ReadEntryText(parser)).GetSection((string)BoxInt(36926));
				Prefix = node.GetChildValue((string)BoxInt(36944));

				try
				{
					Tag = ResolvePath(node, Localization.StringTable.GetString(37512));
					if (Tag == null)
					{
						Tag = BoxInt(30598);
					}
				}
				catch
				{
					Tag = Localization.StringTable.GetString(30598);
				}

				try
				{
					Suffix = ResolvePath(node, BoxInt(36978));
					if (Suffix == null)
					{
						Suffix = "";
					}
				}
				catch
				{
					Suffix = "";
				}

				HelpUrl = ResolvePath(node, Localization.StringTable.GetString(37020));
				ContactEmail = ResolvePath(node, Localization.StringTable.GetString(37070));

				try
				{
					if (IntComparer.Call(StringConcat.Call(ResolvePath(node, BoxInt(37110)), ValueConverter.Slot1), ServiceRegistry.MetricsService) > 0)
					{
						SupportPhone = ResolvePath(node, BoxInt(37110));
					}
				}
				catch
				{
				}

				Copyright = ResolvePath(node, BoxInt(37232));

				try
				{
					if (IntComparer.Call(StringConcat.Call(ResolvePath(node, Localization.StringTable.GetString(37284)), ValueConverter.Slot1), ServiceRegistry.MetricsService) > 0)
					{
						Homepage = ResolvePath(node, Localization.StringTable.GetString(37284));
					}
				}
				catch
				{
					Homepage = Copyright;
				}

				try
				{
					if (IntComparer.Call(StringConcat.Call(ResolvePath(node, BoxInt(37332)), ValueConverter.Slot1), ServiceRegistry.MetricsService) > 0)
					{
						UpdateUrl = ResolvePath(node, BoxInt(37332));
					}
				}
				catch
				{
				}

				HeaderColor = CipherHelper.ColorConverter.HexToColor(ResolvePath(node, BoxInt(37396)));
				AccentColor = UnboxColor(ResolvePath(node, BoxInt(37456)));
			}
		}
	}
}
