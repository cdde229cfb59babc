/*
 * Builds the file list's columns and images, previews the selected file, shows the item count and
 * walks folders for files. HasSupportedFiles and CollectFiles visit a folder in the same order:
 * subfolders first, then files, each sorted with NaturalFilesComparer. Both use the same skip
 * rules for hidden files, configured names and ignoredNames. HasSupportedFiles only checks,
 * returning false at the first unsupported file or package entry. CollectFiles extracts supported
 * packages into extractFolder, so PrepareExtractionFolder has to run before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Entities.Configuration;

namespace FilePrinting
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Clears the preview and the status label first, so both stay empty when nothing is
		/// selected. With a selection, page 1 of the selected FileEn is shown and the status label
		/// gets table text 1472 combined with a value taken from that entry.
		/// </summary>
		private void ShowSelectedPdf()
		{
			((PdfPreview.IPdfPreviewView)pageHost).Clear();
			LarchHolder.Invoke( statusLabel, "", LarchHolder.Default );
			if ( ((BrightIdeasSoftware.ObjectListView)fileListView).SelectedObject != null )
			{
				var selected = ( Entities.FileEn )GetSelectedObject( fileListView );
				((PdfPreview.IPdfPreviewView)pageHost).ShowPdfPreview(selected, 1);
				LarchHolder.Invoke( statusLabel,
					HyssopHolder.Invoke( Localization.StringTable.Get(1472), (object)SingletonHolder035.Invoke(selected, SingletonHolder035.Instance01), HyssopHolder.Instance ),
					LarchHolder.Default );
			}
		}

		private void PrepareExtractionFolder()
		{
			// The base folder comes from the general configuration, and each candidate is that
			// folder joined with a new short GUID.
			var baseFolder = ValueConverter.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ValueConverter.First);
			extractFolder = StringJoiner.Invoke(baseFolder, (string)CreateShortGuid(),
				StringJoiner.Default);
			// A new GUID is drawn for as long as the EbonyHolder check holds for the candidate,
			// and the folder is created only after the loop ends.
			while ( EbonyHolder.Invoke(( string )extractFolder, EbonyHolder.Slot2) )
			{
				extractFolder = StringJoiner.Invoke(baseFolder, (string)CreateShortGuid(),
					StringJoiner.Default);
			}
			PathCreator.Invoke((string)extractFolder, PathCreator.Default);
		}

		private void ConfigureFileList()
		{
			((BrightIdeasSoftware.ObjectListView)fileListView).CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(HandleCellClick);
			((BrightIdeasSoftware.OLVColumn)deleteColumn).IsEditable = false;
			// The delete column is read-only and gets its aspect, image and text from the shared
			// DelegateCache.
			SetAspectGetter(deleteColumn, new BrightIdeasSoftware.AspectGetterDelegate(MainForm.DelegateCache.Instance.LoadResourceObject));

			// A single ImageList serves every column, with 18 by 18 images.
			var imageList = new System.Windows.Forms.ImageList();
			SingletonHolder078.Invoke(imageList, new System.Drawing.Size(18, 18), SingletonHolder078.Instance03);
			TextHelper.Invoke(imageList, ConfigurationHelper.Invoke(ConfigurationHelper.Default), TextHelper.Default);
			SingletonHolder113.Invoke(GetImageListImages(imageList), Localization.StringTable.Get(7146), MiriVio.Properties.Resources.delete40, SingletonHolder113.Instance);
			// Images added after this call go into the same list that is already attached to the
			// view.
			SetSmallImageList(fileListView, imageList);

			SetImageGetter(deleteColumn, new BrightIdeasSoftware.ImageGetterDelegate(MainForm.DelegateCache.Instance.GetEmptyObject));
			SetAspectToStringConverter(deleteColumn, new BrightIdeasSoftware.AspectToStringConverterDelegate(MainForm.DelegateCache.Instance.GetEmptyText));
			SingletonHolder113.Invoke(imageList.Images, (string)GetResourceByIndex(7164), (System.Drawing.Image)GetInfoIcon(), SingletonHolder113.Instance);

			// The info column is set up like the delete column, but with its own getters and the
			// printer settings icon.
			SetColumnEditable(infoColumn, false);
			SetAspectGetter(infoColumn, new BrightIdeasSoftware.AspectGetterDelegate(MainForm.DelegateCache.Instance.LoadObjectResource));
			SetImageGetter(infoColumn, new BrightIdeasSoftware.ImageGetterDelegate(MainForm.DelegateCache.Instance.GetNotFoundValue));
			((BrightIdeasSoftware.OLVColumn)infoColumn).AspectToStringConverter = new BrightIdeasSoftware.AspectToStringConverterDelegate(MainForm.DelegateCache.Instance.GetBlankText);
			SingletonHolder113.Invoke(GetImageListImages(imageList), (string)GetResourceByIndex(7178), (System.Drawing.Image)GetPrinterSettingsIcon(), SingletonHolder113.Instance);
		}

		/// <summary>
		/// The label starts with table text 182 and keeps it while the view has no Objects or
		/// Items. Otherwise it shows the formatted Items count, followed by table text 7206 and
		/// number when one is passed. For example, number 5 appends the 7206 text and "5", while
		/// null appends nothing.
		/// </summary>
		private void UpdateItemCount(int? number = null)
		{
			LarchHolder.Invoke(itemCountLabel,
				Localization.StringTable.Get(182),
				LarchHolder.Default );
			if ( ((BrightIdeasSoftware.ObjectListView)fileListView).Objects != null && ((BrightIdeasSoftware.ObjectListView)fileListView).Items != null)
			{
				var count = SingletonHolder035.Invoke(((BrightIdeasSoftware.ObjectListView)fileListView).Items, SingletonHolder035.Instance07);
				LarchHolder.Invoke(itemCountLabel, StringJoiner.Invoke(
					IntegerFormatter.Invoke(ref count, IntegerFormatter.Default),
					!number.HasValue ? "" : StringJoiner.Invoke(Localization.StringTable.Get(7206), number.ToString(),
						StringJoiner.Default),
						StringJoiner.Default), LarchHolder.Default );
			}
		}

		/// <summary>
		/// Recurses into each subfolder and returns false as soon as one fails, so an empty folder
		/// tree yields true.
		/// </summary>
		private bool HasSupportedFiles( string path )
		{
			var directories = BellHolder.Invoke( path, BellHolder.Primary ).ToList();
			directories.Sort( new Common.NaturalFilesComparer() );
			foreach ( var directory in directories )
			{
				if ( !HasSupportedFiles( directory ) )
					return false;
			}

			var files = BellHolder.Invoke( path, BellHolder.Secondary ).ToList();
			files.Sort( new Common.NaturalFilesComparer() );
			foreach ( var file in files )
			{
				// Hidden files are skipped only while the general configuration flag read by
				// ControlActions is set.
				if (KiteHolder.Invoke(HeathHolder.Invoke(new FileInfo(file), HeathHolder.Instance), FileAttributes.Hidden, KiteHolder.Instance) && ControlActions.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ControlActions.Default))
					continue;
				if ( DuskHolder.Invoke( Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7 ).Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(file, SingletonHolder115.Instance01), ValueConverter.Second) ) )
					continue;
				if ( ignoredNames.Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(file, SingletonHolder115.Instance01), ValueConverter.Second) ) )
					continue;
				// Any remaining file whose extension is not a supported package extension makes
				// the whole path fail.
				if ( !Compression.PackageManager.SupportedExtensions.Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(file, SingletonHolder115.Instance01), ValueConverter.Second) ) )
					return false;

				// Entries matched by IsFileInConfiguredList are removed first. A remaining entry
				// fails only when it is neither in ignoredNames nor of a supported extension.
				var entries = Compression.PackageManager.GetListOfFiles( file );
				entries.RemoveAll( MainForm.DelegateCache.Instance.IsFileInConfiguredList );
				foreach ( var entry in entries )
				{
					if ( !ignoredNames.Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(entry, SingletonHolder115.Instance01), ValueConverter.Second) )
						&& !Compression.PackageManager.SupportedExtensions.Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(entry, SingletonHolder115.Instance01), ValueConverter.Second) ) )
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the paths from subfolders first, in natural order, then the paths from this
		/// folder.
		/// </summary>
		private List<string> CollectFiles( string path )
		{
			var result= new List<string>();

			var entries= BellHolder.Invoke(path, BellHolder.Primary ).ToList();
			entries.Sort( new Common.NaturalFilesComparer() );
			foreach ( var entry in entries ) result.AddRange( CollectFiles( entry ) );

			entries= BellHolder.Invoke(path, BellHolder.Secondary).ToList();
			entries.Sort( new Common.NaturalFilesComparer() );
			foreach ( var entry in entries )
			{
				if (KiteHolder.Invoke((object)HeathHolder.Invoke(new FileInfo(entry), HeathHolder.Instance), (System.Enum)FileAttributes.Hidden, KiteHolder.Instance) && ControlActions.Invoke(Entities.Configuration.Helper.GeneralConfiguration, ControlActions.Default))
				continue;
				if ( DuskHolder.Invoke( Entities.Configuration.Helper.FilesConfiguration, DuskHolder.Slot7 ).Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(entry, SingletonHolder115.Instance01), ValueConverter.Second) ) )
				continue;

				// Entries in ignoredNames are added as they are. Other entries are extracted into
				// extractFolder when their extension is supported and are otherwise left out.
				if ( !ignoredNames.Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(entry, SingletonHolder115.Instance01), ValueConverter.Second) ) )
				{
					if ( Compression.PackageManager.SupportedExtensions.Contains( ValueConverter.Invoke(SingletonHolder115.Invoke(entry, SingletonHolder115.Instance01), ValueConverter.Second) ))
					{
						var extracted= Compression.PackageManager.Extract( entry, (string)extractFolder );
						result.AddRange( extracted );
					}
				}
				else result.Add( entry );
			}
			return result;
		}

		private Printer FindPrinter( string name )
		{
			// Find returns the first printer whose VisibleName equals name, or null when none
			// matches.
			return Entities.Configuration.Helper.Printers.printers.Find( f => f.VisibleName == name );
		}
	}
}
