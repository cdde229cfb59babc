using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Entities;
using Entities.Enums;
using JobListPrinting;
using LineListEditor;
using PrinterSetup;

namespace FilePrinting
{
    internal partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Reordena los archivos soltados dentro de la lista
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void HandleFileListDrop(object sender, DragEventArgs e)
        {
            // Confirmar que se están soltando archivos
            if (!e.Data.GetDataPresent(typeof(FileEn).FullName))
            {
                return;
            }

            // Guardar los nombres de los elementos seleccionados
            List<string> selectedNames = ((ObjectListView)fileListView).SelectedObjects.Cast<FileEn>().ToList().Select(file => file.File).ToList();
            ObjectListView listView = sender as ObjectListView;

            SimpleDropSink dropSink = (SimpleDropSink)((ObjectListView)fileListView).DropSink;
            int dropIndex = dropSink.DropTargetIndex;

            if (dropIndex == -1)
            {
                return;
            }

            FileEn targetFile = dropSink.DropTargetItem.RowObject as FileEn;
            dropIndex = dropSink.DropTargetItem.Index;

            if (dropSink.DropTargetLocation == DropTargetLocation.BelowItem)
            {
                dropIndex++;
            }

            List<FileEn> movedFiles = listView.SelectedObjects.Cast<FileEn>().ToList();
            movedFiles.ForEach(file => file.Printer = targetFile.Printer);

            // Mover los elementos conservando el desplazamiento
            Point scrollPosition = ((ObjectListView)fileListView).LowLevelScrollPosition;
            listView.MoveObjects(dropIndex, movedFiles);

            // Volver a seleccionar los elementos movidos
            foreach (ListViewItem item in listView.Items.OfType<ListViewItem>().Where(listItem => selectedNames.Contains(listItem.Text)))
            {
                item.Selected = true;
                item.EnsureVisible();
            }

            // Recargar la lista
            BuildGroups3();
            ((ObjectListView)fileListView).BuildGroups((OLVColumn)sortColumn, System.Windows.Forms.SortOrder.None);
            listView.Sort((OLVColumn)sortColumn, System.Windows.Forms.SortOrder.Ascending);
            ((ObjectListView)fileListView).LowLevelScroll(scrollPosition.X, scrollPosition.Y);
        }

        /// <summary>
        /// Evento sin acción
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// FormatRow
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void FormatRowStyle(object sender, FormatRowEventArgs e)
        {
            FileEn file = (FileEn)e.Model;

            if (file.Printing)
            {
                // Resaltar cuando está en cola
                e.Item.BackColor = Entities.Configuration.Helper.GeneralConfiguration.PrintingColor;
            }
            else if (file.Printed)
            {
                // Resaltar líneas impresas
                e.Item.BackColor = Entities.Configuration.Helper.GeneralConfiguration.PrintedColor;
            }
            else
            {
                bool isPause = !string.IsNullOrEmpty(file.Printer) && printStatus == PrintingFormStatusEnum.Paused;

                if (isPause)
                {
                    e.Item.BackColor = Color.LightGreen;
                }
            }

            bool isInQueue = ((FileEn)e.Model).Printing;

            if (isInQueue)
            {
                // Coloca el ícono en la primera columna
                OLVListSubItem firstSubItem = (OLVListSubItem)e.Item.SubItems[1];
                PropertyInfo firstProperty = firstSubItem.GetType().GetProperty((string)GetResourceByIndex(10142));
                firstProperty.SetValue(firstSubItem, 1, null);
            }

            bool hasPrinter = !string.IsNullOrEmpty(((FileEn)e.Model).Printer);

            if (hasPrinter)
            {
                // Coloca el ícono de la impresora
                int printerIndex = ((OLVColumn)printerColumn).Index;
                OLVListSubItem printerSubItem = (OLVListSubItem)e.Item.SubItems[printerIndex];
                PropertyInfo printerProperty = printerSubItem.GetType().GetProperty((string)GetResourceByIndex(10142));
                printerProperty.SetValue(printerSubItem, 2, null);
            }
        }

        /// <summary>
        /// Guardar el trabajo si la lista tiene elementos
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void SaveJobIfAny(object sender, EventArgs e)
        {
            // Confirmar si tenemos algún elemento para guardar
            bool canEnable = ((ObjectListView)fileListView).Objects != null && ((ObjectListView)fileListView).Items.Count > 0;

            if (canEnable)
            {
                SaveJob(null, null);
            }
        }

        /// <summary>
        /// Mostrar la ventana principal
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void OpenMainWindow(object sender, EventArgs e)
        {
            Show();
        }

        /// <summary>
        /// Clic del botón restaurar
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void OnNewJobMenuClicked(object sender, EventArgs e)
        {
            ConfirmAndLoad(true);
        }

        /// <summary>
        /// Cargar un trabajo guardado
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void ReloadFileList(object sender, EventArgs e)
        {
            // Mostrar la lista de trabajos guardados
            JobListForm jobListForm = new JobListForm();

            // Si el resultado fue afirmativo, proceder
            if (jobListForm.ShowDialog() == DialogResult.OK)
            {
                // Limpiar la lista
                ((ObjectListView)fileListView).Items.Clear();
                ((ObjectListView)fileListView).SetObjects(null);
                ((ObjectListView)summaryListView).Items.Clear();
                ((ObjectListView)summaryListView).Objects = null;
                ClearPagination(pageHost);

                // Cargar el trabajo seleccionado
                ((ObjectListView)fileListView).SetObjects(jobListForm.SelectedJob.Files);
                ((ObjectListView)fileListView).RefreshObjects(jobListForm.SelectedJob.Files);
                ((Control)quantityBox).Text = jobListForm.SelectedJob.Copies.ToString();
                ((Control)collateCheckBox).Visible = jobListForm.SelectedJob.Clasif;
                ((Control)stackCheckBox).Visible = !jobListForm.SelectedJob.Clasif;
                ((Control)waitBetweenCopiesCheckBox).Enabled = jobListForm.SelectedJob.WaitCopies;
                extractFolder = Path.GetDirectoryName(jobListForm.SelectedJob.XmlFile);
                BuildSummary();

                // Si hay registros, seleccionar el primero
                bool optionsGood = jobListForm.SelectedJob.Files.Count == 0;

                if (!optionsGood)
                {
                    ((ObjectListView)fileListView).SelectedIndex = 0;
                    ((ObjectListView)fileListView).EnsureVisible(0);
                    ((ObjectListView)fileListView).Focus();
                }
            }

            jobListForm.Dispose();
        }

        /// <summary>
        /// Avisar de los archivos repetidos y procesar la lista
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void ReportDuplicateFiles(object sender, EventArgs e)
        {
            LineListForm lineListForm = new LineListForm(ignoredNames);

            if (lineListForm.ShowDialog() == DialogResult.OK)
            {
                // Buscar las líneas repetidas
                List<string> duplicates = lineListForm.ResultLines.GroupBy(line => line).Where(group => group.Count() > 1).Select(group => group.Key).ToList();

                // Confirmar si tenemos por lo menos un elemento repetido
                bool canEnable = duplicates.Count > 0;

                if (canEnable)
                {
                    ShowMessage(string.Concat((string)GetResourceByIndex(10172), string.Join((string)GetResourceByIndex(1088), duplicates)), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

                ProcessFileList(lineListForm.ResultLines, true);
            }

            lineListForm.Dispose();
        }

        /// <summary>
        /// Iniciar la impresión
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void OnEmptyTempFolderMenuClicked(object sender, EventArgs e)
        {
            EmptyTempFolder();
        }

        /// <summary>
        /// Mostrar la configuración de impresoras
        /// </summary>
        /// <param name="sender">Objeto generador</param>
        /// <param name="e">Datos del evento</param>
        private void OnGeneralMenuClicked(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm();

            if (settingsForm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show((string)GetResourceByIndex(4236));
            }
        }

        #endregion Methods
    }
}
