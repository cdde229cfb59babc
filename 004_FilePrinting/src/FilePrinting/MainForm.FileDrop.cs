/*
 * Decides the drop effect and info message for items dragged onto the list view. Items come either
 * from a custom data format, read through OutlookDataObject as file names paired by index with
 * memory streams, or from the standard FileDrop list; FileEn objects dragged within the list get
 * Move. Each supported package is opened with PackageManager.GetListOfFiles so its contents are
 * checked too, and attachments are first written into the temp directory for that purpose. The
 * first unsupported item sets None with a message and returns, so later items are not examined.
 */
using System;
using System.IO;
using System.Linq;
using Entities;
using MiriVio.Wrappers;
using System.Windows.Forms;
using System.Collections.Generic;
using Common;
using Compression;
using Entities.Configuration;

namespace FilePrinting
{
	/// <summary>
	/// The main application form class
	/// </summary>
	internal partial class MainForm
	{
		#region Events

		private void HandleFileDrop(object a, BrightIdeasSoftware.OlvDropEventArgs c)
		{
			// The format name comes from resources; its presence selects the attachment branch
			// instead of the plain file branch.
			bool OL3Mail = GetDragEventArgs(c).Data.GetDataPresent((string)GetResourceByIndex(9856));

			#region If the mail client is Microsoft Outlook

			if (OL3Mail)
			{
				SetDropEffect(c, DragDropEffects.All);

				OutlookDataObject dataObject = new OutlookDataObject(c.DragEventArgs.Data);

				string[] filesNames = (string[])dataObject.GetData((string)GetResourceByIndex(9898));
				// The two arrays are read by the same index i below, so the name at position i
				// describes the stream at position i.
				MemoryStream[] filesStreams = (MemoryStream[])dataObject.GetData((string)GetResourceByIndex(9942));

				/* Count the attachments whose type is already handled by the files configuration */
				int configuredCount = 0;
				foreach (string fileName in filesNames)
				{
					if (DuskHolder.Invoke(Helper.FilesConfiguration, DuskHolder.Slot7).Contains(Path.GetExtension(fileName).ToLower()))
						configuredCount++;
				}

				// If every attachment already matches the files configuration, nothing new can be
				// added, so the drop is refused outright.
				if (configuredCount == filesNames.Count())
				{
					SetDropEffect(c, DragDropEffects.None);

					return;
				}

				for (int i = 0; i < filesNames.Length; i++)
				{
					string extension = Path.GetExtension(filesNames[i]).ToLower();

					if (DuskHolder.Invoke(Helper.FilesConfiguration, DuskHolder.Slot7).Contains(extension))
						continue;

					if (ignoredNames.Contains(extension))
					{
						SetDropEffect(c, DragDropEffects.Copy);

						continue;
					}

					List<string> filesList = new List<string>();

					// The list is still empty here; it is only filled once the attachment has been
					// written and opened below.
					if (!PackageManager.SupportedExtensions.Contains(extension))
					{
						c.Effect = DragDropEffects.None;
						c.InfoMessage = string.Format((string)GetResourceByIndex(9970), extension);

						return;
					}

					// GetFileName strips any folders from the attachment name, but a name such as
					// ".." would still resolve outside the temp directory, which the next check
					// refuses.
					string path = Path.Combine(Constants.TEMP_DIRECTORY, Path.GetFileName(filesNames[i]));

					if (!IsInsideDirectory(Constants.TEMP_DIRECTORY, path))
					{
						SetDropEffect(c, DragDropEffects.None);

						return;
					}

					MemoryStream file = filesStreams[i];

					/* Write the file from the stream */
					using (FileStream outstream = File.Create(path))
						file.CopyTo(outstream);

					try
					{
						// The attachment must already exist on disk, because its contents are
						// listed from the written file.
						filesList = PackageManager.GetListOfFiles(path);

						filesList.RemoveAll(DelegateCache.Instance.IsFileConfigured);
					}
					catch (Exception ex)
					{
						SetDropEffect(c, DragDropEffects.None);

						c.InfoMessage = ex.Message;

						return;
					}

					foreach (string filePath in filesList)
					{
						string fileExtension = Path.GetExtension(filePath).ToLower();

						// An entry fails only when its extension is neither ignored nor supported.
						bool isBad = !ignoredNames.Contains(fileExtension) && !PackageManager.SupportedExtensions.Contains(fileExtension);

						if (isBad)
						{
							c.Effect = DragDropEffects.None;
							c.InfoMessage = string.Format((string)GetResourceByIndex(4676), fileExtension, Path.GetFileName(filesNames[i]));

							return;
						}
					}

					// Each accepted attachment sets Copy, so the final effect reflects the last
					// attachment processed.
					SetDropEffect(c, DragDropEffects.Copy);
				}
			}

			#endregion

			#region Otherwise (the mail client is another program)

			else
			{
				bool fileDrop = GetDragEventArgs(c).Data.GetDataPresent(DataFormats.FileDrop);

				if (fileDrop)
				{
					c.Effect = DragDropEffects.All;

					// The format can be reported as present while GetData still returns null;
					// returning here leaves the effect at All.
					bool haveFileDrop = GetDragEventArgs(c).Data.GetData(DataFormats.FileDrop) != null;

					if (!haveFileDrop)
						return;

					List<string> filesList = ((string[])GetDragEventArgs(c).Data.GetData(DataFormats.FileDrop)).ToList();

					// Items that IsFileListed matches are dropped before any check, so files
					// already in the list never block the drop.
					filesList.RemoveAll(DelegateCache.Instance.IsFileListed);

					// Natural ordering fixes the order in which items are checked, and so which
					// failure message is shown first.
					filesList.Sort(new NaturalFilesComparer());
					foreach (string filePath in filesList)
					{
						/* A dropped folder is accepted only if it holds supported files */
						if (Directory.Exists(filePath))
						{
							// A folder with no supported files rejects the whole drop, not just
							// that folder.
							if (!HasSupportedFiles(filePath))
							{
								c.Effect = DragDropEffects.None;
								c.InfoMessage = string.Format((string)GetResourceByIndex(10042), filePath);

								return;
							}

							c.Effect = DragDropEffects.Copy;

							continue;
						}

						string extension = Path.GetExtension(filePath).ToLower();

						if (ignoredNames.Contains(extension))
						{
							SetDropEffect(c, DragDropEffects.Copy);

							continue;
						}

						if (!PackageManager.SupportedExtensions.Contains(extension))
						{
							SetDropEffect(c, DragDropEffects.None);

							c.InfoMessage = string.Format((string)GetResourceByIndex(9970), extension);

							return;
						}

						List<string> packageFiles;

						try
						{
							packageFiles = PackageManager.GetListOfFiles(filePath);

							// Here entries are filtered with IsFileEnabled, whereas the attachment
							// branch uses IsFileConfigured.
							packageFiles.RemoveAll(DelegateCache.Instance.IsFileEnabled);
						}
						catch (Exception ex)
						{
							SetDropEffect(c, DragDropEffects.None);

							c.InfoMessage = ex.Message;

							return;
						}

						foreach (string packageFile in packageFiles)
						{
							string fileExtension = Path.GetExtension(packageFile).ToLower();

							bool isBad = !ignoredNames.Contains(fileExtension) && !PackageManager.SupportedExtensions.Contains(fileExtension);

							if (isBad)
							{
								c.Effect = DragDropEffects.None;
								c.InfoMessage = string.Format((string)GetResourceByIndex(4676), fileExtension, Path.GetFileName(filePath));

								return;
							}
						}

						// One or more files can be uploaded meaning a copy effect can occur
						SetDropEffect(c, DragDropEffects.Copy);
					}
				}
				else if (c.DragEventArgs.Data.GetDataPresent(typeof(FileEn).FullName))
					SetDropEffect(c, DragDropEffects.Move);
			}

			#endregion
		}

		/// <summary>
		/// Reports whether path resolves strictly below baseDirectory; a null or empty base means
		/// the current directory.
		/// </summary>
		private static bool IsInsideDirectory(string baseDirectory, string path)
		{
			string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? Directory.GetCurrentDirectory() : baseDirectory);
			// The trailing separator keeps a sibling such as C:\TempX from matching a base of
			// C:\Temp.
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				basePath += Path.DirectorySeparatorChar;

			string fullPath = Path.GetFullPath(path);

			// For base C:\Temp\, C:\Temp\a.zip is accepted, while C:\Temp\ itself fails the length
			// test because it is no longer than the base.
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
		}

		#endregion
	}
}
