/*
 * Lets the user edit printing price bands: each row gives a print type, an integer range From–To,
 * and two prices (PriceOneFace and PriceTwoFaces). Rows load from Helper.Prices into an
 * ObjectListView, and the form sorts them by type descending, then From ascending. Rows can be
 * added from the text boxes, edited in place or deleted. Each add or edit is checked on a deep
 * copy with ValidacionesPrecios before the visible rows change. On Accept, the rows are checked
 * again with the stricter full rules, turned back into a Precios object and serialized to the
 * prices file, but only if something changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities;
using Entities.Enums;
using Common;
using Entities.Configuration;
using BrightIdeasSoftware;
using System.Drawing;
using MiriVio.Properties;

/// <summary>
/// Fomulario para la configuración de precios de pliegos de impresión
/// </summary>
internal class PriceSettingsForm : Form
{
    /// <summary>
    /// Set to true by a successful add, a deletion or an accepted cell edit; it is never reset. It
    /// decides whether Accept writes the file and whether Cancel asks for confirmation.
    /// </summary>
    private bool cambioGuardar = false;
    /// <summary>
    /// Designer container released in Dispose; InitializeComponent leaves it null here.
    /// </summary>
    private IContainer components = null;

    private ObjectListView objectListView;
    private OLVColumn colDelete;
    private OLVColumn olvcTipoImpresion;
    /// <summary>
    /// Bound to the From aspect; it is also the secondary sort column.
    /// </summary>
    private OLVColumn olvcAmplio;
    /// <summary>
    /// Bound to the To aspect.
    /// </summary>
    private OLVColumn olvcLargo;
    /// <summary>
    /// Bound to PriceOneFace, shown with two decimals.
    /// </summary>
    private OLVColumn olvcBN;
    /// <summary>
    /// Bound to PriceTwoFaces, shown with two decimals.
    /// </summary>
    private OLVColumn olvcColor;
    private Button btnAccept;
    private Button btnCancel;
    private GroupBox gbxNuevoPrecio;
    private TextBox txtPrecioColor;
    private TextBox txtPrecioBW;
    /// <summary>
    /// Holds the range end (To) for a new row; only digits can be typed into it.
    /// </summary>
    private TextBox txtAlto;
    /// <summary>
    /// Holds the range start (From) for a new row; only digits can be typed into it.
    /// </summary>
    private TextBox txtAncho;
    private Label lblPrecioColor;
    private Label lblPrecioBW;
    private Label lblAlto;
    private Label lblAncho;
    /// <summary>
    /// Lists every PrinterTypeEnum value; its SelectedValue is the enum's integer value.
    /// </summary>
    private ComboBox ddlColor;
    private Label lblTipo;
    private Button btnAdd;

    #region Constructor y Load

    /// <summary>
    /// Inicializa una nueva instancia de la clase <see cref="PriceSettingsForm"/>.
    /// </summary>
    internal PriceSettingsForm()
    {
        //Seguridad
        #region Seguridad
        if (!Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken().SequenceEqual(Assembly.GetCallingAssembly().GetName().GetPublicKeyToken()))
            throw new UnauthorizedAccessException("null");
        #endregion

        // Builds every control and wires the designer event handlers, including Load, which
        // finishes the setup.
        InitializeComponent();
    }

    /// <summary>
    /// Handles the Load event of the PriceSettingsForm control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void PriceSettingsForm_Load(object sender, EventArgs e)
    {
        this.Icon = Resources.printer;

        // The delete column's getters, its image list and the CellClick handler are set up before
        // the rows are loaded, so the first paint already shows the delete icon.
        this.Configure_Controls();
        this.Configure_ddlColor();
        this.Configure_objectListView();
    }

    /// <summary>
    /// Configures the objectListView.
    /// </summary>
    private void Configure_objectListView()
    {
        // Clearing both Items and Objects before SetObjects makes the list show only the freshly
        // converted rows.
        this.objectListView.Items.Clear();
        this.objectListView.Objects = null;
        // Helper.PricesConfigToPlainPrices flattens the stored configuration into one
        // PlainPricesConfig row per band.
        this.objectListView.SetObjects(Helper.PricesConfigToPlainPrices(Helper.Prices));
        this.objectListView.PrimarySortColumn = this.olvcTipoImpresion;
        // Rows sort by print type descending and, within a type, by From ascending; btnAdd_Click
        // repeats the same sort.
        this.objectListView.PrimarySortOrder = System.Windows.Forms.SortOrder.Descending;
        this.objectListView.SecondarySortColumn = this.olvcAmplio;
        this.objectListView.SecondarySortOrder = System.Windows.Forms.SortOrder.Ascending;
        this.objectListView.Sort();
    }

    /// <summary>
    /// Configures the controls.
    /// </summary>
    private void Configure_Controls()
    {
        // Attached here rather than in the designer; a click on the delete column removes that
        // row.
        this.objectListView.CellClick += new EventHandler<CellClickEventArgs>(this.objectListView_CellClick);

        this.colDelete.IsEditable = false;

        this.colDelete.AspectGetter =
            delegate(
                object rowObject)
            {
                // The aspect text exists only so the cell has a value; the converter below blanks
                // it, so the column shows just the icon.
                return "Eliminar";
            };

        ImageList ilsImages = new ImageList();
        ilsImages.ImageSize = new Size(18, 18);
        ilsImages.TransparentColor = Color.Transparent;
        // Index 0 in this list is the delete icon; ImageGetter returns 0 for every row.
        ilsImages.Images.Add("delete", Resources.delete40);
        this.objectListView.SmallImageList = ilsImages;

        this.colDelete.ImageGetter = 
            delegate(
                object rowObject)
            {
                return 0;
            };

        this.colDelete.AspectToStringConverter =
            delegate(
                object obj)
            {
                var valor = string.Empty;
                return valor;
            };
    }

    /// <summary>
    /// Carga los tipos de impresión en el desplegable.
    /// </summary>
    private void Configure_ddlColor()
    {
        List<Item> items = new List<Item>();

        foreach (PrinterTypeEnum tipo in Enum.GetValues(typeof(PrinterTypeEnum)))
        {
            // The shown text is the enum value's description, and the value is its integer.
            // btnAdd_Click later turns that integer back into the enum.
            items.Add(new Item(CommonMethods.GetDescription(tipo), (int)tipo));
        }

        // DataSource is cleared first so that DisplayMember and ValueMember are set before the
        // list binds. Name is shown and Value, the enum's integer, is kept.
        this.ddlColor.DataSource = null;
        this.ddlColor.DisplayMember = "Name";
        this.ddlColor.ValueMember = "Value";
        this.ddlColor.DataSource = items;
    }

    #endregion

    #region Validaciones y guardado

    /// <summary>
    /// Valida los rangos y precios de cada tipo de impresión.
    /// </summary>
    /// <param name="precios">Precios a validar.</param>
    /// <param name="completo">Indica si además se comprueba que los rangos empiecen en el mínimo y sean consecutivos.</param>
    /// <returns>true si los precios son válidos.</returns>
    private bool ValidacionesPrecios(List<PlainPricesConfig> precios, bool completo = false)
    {
        // Lower bound for every range end and, in the full check, the required start of each
        // type's first range.
        int minimo = 0;

        foreach (PrinterTypeEnum tipo in Enum.GetValues(typeof(PrinterTypeEnum)))
        {
            // The second OrderBy replaces the first as the main key. Because the sort is stable,
            // the list ends up ordered by To, with ties keeping their From order.
            List<PlainPricesConfig> lista = precios.Where(p => p.PrinterType == tipo).ToList()
                .OrderBy(p => p.From)
                .OrderBy(p => p.To)
                .ToList();

            // A type with no rows is skipped completely, so a type with no bands passes even the
            // full check.
            if (lista.Count == 1)
            {
                if (lista[0].From < minimo || lista[0].To < minimo || lista[0].PriceOneFace < 0 || lista[0].PriceTwoFaces < 0)
                {
                    MessageBox.Show(string.Format("Los rangos y los precios deben ser mayores o iguales a {0}.", minimo), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (lista[0].From > lista[0].To)
                {
                    MessageBox.Show("El inicio de un rango no puede ser mayor que su final.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (completo && lista[0].From != minimo)
                {
                    MessageBox.Show(string.Format("El primer rango de {0} debe comenzar en {1}.", CommonMethods.GetDescription(tipo), minimo), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (lista.Count > 1)
            {
                // Every pair (i, j) with i < j is compared, so each row's bounds and prices are
                // checked as part of at least one pair.
                for (int i = 0; i < lista.Count - 1; i++)
                {
                    for (int j = i + 1; j < lista.Count; j++)
                    {
                        if (lista[i].From < minimo || lista[i].To < minimo || lista[i].PriceOneFace < 0 || lista[i].PriceTwoFaces < 0 ||
                            lista[j].From < minimo || lista[j].To < minimo || lista[j].PriceOneFace < 0 || lista[j].PriceTwoFaces < 0)
                        {
                            MessageBox.Show(string.Format("Los rangos y los precios deben ser mayores o iguales a {0}.", minimo), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        if (lista[i].From > lista[i].To || lista[j].From > lista[j].To)
                        {
                            MessageBox.Show("El inicio de un rango no puede ser mayor que su final.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Ranges must be strictly apart: with [0–10] then [10–20], 10 < 10 fails
                        // and the pair counts as overlapping. With [0–10] and [11–20] the pair
                        // passes.
                        if (!(lista[i].To < lista[j].From))
                        {
                            MessageBox.Show("Los rangos de un mismo tipo de impresión no pueden solaparse.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Applied only in the full check and measured from the row right after i:
                        // [0–10] then [12–20] fails because 12 > 10 + 1, while [0–10] then [11–20]
                        // passes.
                        if (completo && lista[i + 1].From > lista[i].To + 1)
                        {
                            MessageBox.Show("Los rangos de un mismo tipo de impresión deben ser consecutivos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }

                // Checked after all pairs pass: in the full check the lowest-ordered row of the
                // type must start at 0.
                if (completo && lista[0].From != minimo)
                {
                    MessageBox.Show(string.Format("El primer rango de {0} debe comenzar en {1}.", CommonMethods.GetDescription(tipo), minimo), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }

        // Every print type passed. Each failure above shows one message box and returns at once,
        // so the user sees only the first problem found.
        return true;
    }

    /// <summary>
    /// Guarda la configuración de precios si hubo cambios.
    /// </summary>
    /// <param name="precios">Precios a guardar.</param>
    private void GuardarConfiguracion(Precios precios)
    {
        // When nothing changed, Accept closes without touching the file.
        if (!this.cambioGuardar)
            return;

        string contenido = CommonMethods.Serialize<Precios>(precios);
        // Overwrites the prices file in the application's startup folder with the serialized
        // configuration.
        File.WriteAllText(Path.Combine(Application.StartupPath, CommonKeys.PRICES_CONFIG_FILE), contenido);
    }

    #endregion

    #region Eventos

    /// <summary>
    /// Handles the Click event of the btnAdd control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        List<PlainPricesConfig> precios = new List<PlainPricesConfig>();
        // The rows are deep-copied, so a new row that fails validation never reaches the visible
        // list.
        precios = (List<PlainPricesConfig>)CommonMethods.DeepClone(this.objectListView.Objects.Cast<PlainPricesConfig>().ToList());

        // All four boxes must be filled before any parsing; the print type always has a value
        // because the combo box is a drop-down list.
        if (string.IsNullOrEmpty(this.txtAncho.Text) || string.IsNullOrEmpty(this.txtAlto.Text) ||
            string.IsNullOrEmpty(this.txtPrecioBW.Text) || string.IsNullOrEmpty(this.txtPrecioColor.Text))
        {
            MessageBox.Show("Debe completar todos los campos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        int entero = 0;
        // TryParse rejects input the key filters cannot block, such as pasted text or digits
        // beyond the int range; the parsed value is discarded and Convert re-reads the text below.
        if (!int.TryParse(this.txtAncho.Text, out entero))
        {
            MessageBox.Show("El valor inicial del rango no es válido.");
            return;
        }

        if (!int.TryParse(this.txtAlto.Text, out entero))
        {
            MessageBox.Show("El valor final del rango no es válido.");
            return;
        }

        double numero = 0d;
        if (!double.TryParse(this.txtPrecioBW.Text, out numero))
        {
            MessageBox.Show("El precio en blanco y negro no es válido.");
            return;
        }

        if (!double.TryParse(this.txtPrecioColor.Text, out numero))
        {
            MessageBox.Show("El precio en color no es válido.");
            return;
        }

        PlainPricesConfig precio = new PlainPricesConfig();
        precio.From = Convert.ToInt32(this.txtAncho.Text);
        precio.To = Convert.ToInt32(this.txtAlto.Text);
        precio.PriceOneFace = Convert.ToDouble(this.txtPrecioBW.Text);
        precio.PriceTwoFaces = Convert.ToDouble(this.txtPrecioColor.Text);
        // SelectedValue is the enum's integer, so Enum.Parse receives a numeric string such as "1"
        // and returns the member with that value.
        precio.PrinterType = (PrinterTypeEnum)Enum.Parse(typeof(PrinterTypeEnum), this.ddlColor.SelectedValue.ToString());

        precios.Add(precio);

        // Validated without the full flag, so gaps and a first range above 0 are allowed while
        // building the list; Accept enforces them.
        if (!ValidacionesPrecios(precios, false))
            return;

        // The validated copy, including the new row, replaces the shown rows and is sorted the
        // same way as on load.
        this.objectListView.Items.Clear();
        this.objectListView.Objects = null;
        this.objectListView.SetObjects(precios);

        this.objectListView.PrimarySortColumn = this.olvcTipoImpresion;
        this.objectListView.PrimarySortOrder = SortOrder.Descending;
        this.objectListView.SecondarySortColumn = this.olvcAmplio;
        this.objectListView.SecondarySortOrder = SortOrder.Ascending;
        this.objectListView.Sort();

        this.cambioGuardar = true;

        // The inputs are cleared only after success, so invalid input stays in the boxes for
        // correction.
        this.txtAncho.Text = string.Empty;
        this.txtAlto.Text = string.Empty;
        this.txtPrecioBW.Text = string.Empty;
        this.txtPrecioColor.Text = string.Empty;
    }

    /// <summary>
    /// Handles the Click event of the btnAccept control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void btnAccept_Click(object sender, EventArgs e)
    {
        // The full check adds the consecutive-range and start-at-0 rules on top of the per-edit
        // rules.
        if (!ValidacionesPrecios(this.objectListView.Objects.Cast<PlainPricesConfig>().ToList(), true))
            return;

        // Rows are converted back to the stored structure; GuardarConfiguracion writes them only
        // when cambioGuardar is set.
        this.GuardarConfiguracion(Helper.PlainPricesToPricesConfig(this.objectListView.Objects.Cast<PlainPricesConfig>().ToList()));

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Handles the Click event of the btnCancel control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void btnCancel_Click(
        object sender,
        EventArgs e)
    {
        // With no changes this handler does nothing, and the button's own DialogResult of Cancel
        // closes the form.
        if(this.cambioGuardar)
        {
            if(MessageBox.Show("¿Está seguro de cerrar la ventana sin guardar los cambios?", "¡Confirmar!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                this.Close();
            }
            else
            {
                // Resetting to None after the user declines overrides the Cancel result the button
                // set, so the form stays open.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
    }

    /// <summary>
    /// Handles the CellClick event of the objectListView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="CellClickEventArgs"/> instance containing the event data.</param>
    private void objectListView_CellClick(object sender, CellClickEventArgs e)
    {
        if (e.Column == colDelete)
        {
            // Deletion is not validated; any gap it leaves is caught only by the full check on
            // Accept.
            this.objectListView.RemoveObject(e.Item.RowObject);
            cambioGuardar = true;
        }
    }

    /// <summary>
    /// Handles the FormatCell event of the listView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="FormatCellEventArgs"/> instance containing the event data.</param>
    private void ObjectListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        // Editable data columns get a 2-pixel border in the configured colour, so editable cells
        // stand out. The delete column is excluded.
        if (e.Column.IsEditable)
        {
            if (e.Column != colDelete)
            {
                CellBorderDecoration backBorder = new CellBorderDecoration();

                backBorder.FillBrush = null;
                backBorder.BorderPen = new System.Drawing.Pen(Helper.GeneralConfiguration.BorderColor, 2f);
                backBorder.CornerRounding = 0;

                backBorder.BoundsPadding = Size.Empty;

                e.SubItem.Decoration = backBorder;
            }
        }
    }

    /// <summary>
    /// Handles the CellEditStarting event of the listView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="CellEditEventArgs"/> instance containing the event data.</param>
    private void objectListView_CellEditStarting(object sender, CellEditEventArgs e)
    {
        // Editors for the numeric columns are treated as NumericUpDown; the print type column's
        // editor is left unchanged.
        if (e.Column != this.olvcTipoImpresion)
        {
            NumericUpDown nud = (NumericUpDown)e.Control;
            // Selects the whole current text, so typing replaces the old number instead of
            // appending to it.
            nud.Select(0, 1000);
            nud.KeyPress += ControlEditableColumPrecios_KeyPress;
        }
    }

    /// <summary>
    /// Handles the CellEditValidating event of the listView control.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="CellEditEventArgs"/> instance containing the event data.</param>
    private void objectListView_CellEditValidating(object sender, CellEditEventArgs e)
    {
        // An edit that leaves the value's text unchanged skips validation and leaves cambioGuardar
        // unchanged.
        if (string.Equals(Convert.ToString(e.Value), Convert.ToString(e.NewValue)))
            return;

        List<PlainPricesConfig> precios = new List<PlainPricesConfig>();
        // The edit is tried on a deep copy: the row is found by ID and only the edited column's
        // property is changed before validating.
        precios = (List<PlainPricesConfig>)CommonMethods.DeepClone(this.objectListView.Objects.Cast<PlainPricesConfig>().ToList());

        PlainPricesConfig fila = (PlainPricesConfig)e.RowObject;

        if (e.Column == this.olvcAmplio)
            precios.Find(p => string.Equals(p.ID, fila.ID)).From = (int)e.NewValue;

        if (e.Column == this.olvcLargo)
            precios.Find(p => string.Equals(p.ID, fila.ID)).To = (int)e.NewValue;

        if (e.Column == this.olvcBN)
            precios.Find(p => string.Equals(p.ID, fila.ID)).PriceOneFace = Convert.ToDouble(Convert.ToString(e.NewValue));

        if (e.Column == this.olvcColor)
            precios.Find(p => string.Equals(p.ID, fila.ID)).PriceTwoFaces = Convert.ToDouble(Convert.ToString(e.NewValue));

        if (e.Column == this.olvcTipoImpresion)
            precios.Find(p => string.Equals(p.ID, fila.ID)).PrinterType = (PrinterTypeEnum)e.NewValue;

        // Setting Cancel rejects the new value, so the list keeps the last valid rows.
        if (!ValidacionesPrecios(precios, false))
            e.Cancel = true;
        else
            this.cambioGuardar = true;
    }

    /// <summary>
    /// Handles the CellEditFinished event of the listView control.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="CellEditEventArgs"/> instance containing the event data.</param>
    private void objectListView_CellEditFinished(object sender, CellEditEventArgs e)
    {
        // Sorts again after each edit, so a row whose type or From changed moves to its ordered
        // place.
        this.objectListView.Sort();
    }

    /// <summary>
    /// Sustituye el punto y la coma por el separador decimal en los editores de la lista.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
    private void ControlEditableColumPrecios_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '.' || e.KeyChar == ',')
        {
            // Either '.' or ',' becomes the first character of the current culture's decimal
            // separator. Under a culture that uses ',', typing '.' inserts ','.
            e.KeyChar = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
        }
    }

    /// <summary>
    /// Permite sólo números y un separador decimal en los precios.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
    private void txtPrecio_KeyPress(object sender, KeyPressEventArgs e)
    {
        char decimalSeparator;

        decimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

        if (e.KeyChar == '.' || e.KeyChar == ',')
            e.KeyChar = decimalSeparator;

        // Digits, control keys such as Backspace, and the culture's separator get through;
        // anything else is swallowed.
        if (!char.IsControl(e.KeyChar) && !char.IsNumber(e.KeyChar) && e.KeyChar != decimalSeparator)
            e.Handled = true;

        // A second separator is blocked: with "12,5" already typed under a ',' culture, another
        // ',' is discarded. The cast assumes the handler is attached only to text boxes.
        if (e.KeyChar == decimalSeparator && (sender as TextBox).Text.IndexOf(decimalSeparator) > -1)
            e.Handled = true;
    }

    /// <summary>
    /// Permite sólo números enteros.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
    private void txtEntero_KeyPress(object sender, KeyPressEventArgs e)
    {
        // No minus sign or separator can be typed, so range values entered by keyboard are
        // non-negative integers.
        if (!char.IsControl(e.KeyChar) && !char.IsNumber(e.KeyChar))
            e.Handled = true;
    }

    #endregion

    #region Diseño

    /// <summary>
    /// Libera los recursos utilizados.
    /// </summary>
    /// <param name="disposing">true si se deben liberar los recursos administrados.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container, if one exists, before the base form
        // releases its own resources.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Inicializa los controles del formulario.
    /// </summary>
    private void InitializeComponent()
    {
        this.objectListView = new BrightIdeasSoftware.ObjectListView();
        this.colDelete = new BrightIdeasSoftware.OLVColumn();
        this.olvcTipoImpresion = new BrightIdeasSoftware.OLVColumn();
        this.olvcAmplio = new BrightIdeasSoftware.OLVColumn();
        this.olvcLargo = new BrightIdeasSoftware.OLVColumn();
        this.olvcBN = new BrightIdeasSoftware.OLVColumn();
        this.olvcColor = new BrightIdeasSoftware.OLVColumn();
        this.btnAccept = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.gbxNuevoPrecio = new System.Windows.Forms.GroupBox();
        this.txtPrecioColor = new System.Windows.Forms.TextBox();
        this.txtPrecioBW = new System.Windows.Forms.TextBox();
        this.txtAlto = new System.Windows.Forms.TextBox();
        this.txtAncho = new System.Windows.Forms.TextBox();
        this.lblPrecioColor = new System.Windows.Forms.Label();
        this.lblPrecioBW = new System.Windows.Forms.Label();
        this.lblAlto = new System.Windows.Forms.Label();
        this.lblAncho = new System.Windows.Forms.Label();
        this.ddlColor = new System.Windows.Forms.ComboBox();
        this.lblTipo = new System.Windows.Forms.Label();
        this.btnAdd = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.objectListView)).BeginInit();
        this.gbxNuevoPrecio.SuspendLayout();
        this.SuspendLayout();
        // 
        // objectListView
        // 
        this.objectListView.AllColumns.Add(this.colDelete);
        this.objectListView.AllColumns.Add(this.olvcTipoImpresion);
        this.objectListView.AllColumns.Add(this.olvcAmplio);
        this.objectListView.AllColumns.Add(this.olvcLargo);
        this.objectListView.AllColumns.Add(this.olvcBN);
        this.objectListView.AllColumns.Add(this.olvcColor);
        this.objectListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.objectListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
        this.objectListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colDelete,
        this.olvcTipoImpresion,
        this.olvcAmplio,
        this.olvcLargo,
        this.olvcBN,
        this.olvcColor});
        this.objectListView.Cursor = System.Windows.Forms.Cursors.Default;
        this.objectListView.FullRowSelect = true;
        this.objectListView.HideSelection = false;
        this.objectListView.Location = new System.Drawing.Point(12, 86);
        this.objectListView.Name = "objectListView";
        this.objectListView.Size = new System.Drawing.Size(776, 346);
        this.objectListView.TabIndex = 3;
        this.objectListView.UseCellFormatEvents = true;
        this.objectListView.UseCompatibleStateImageBehavior = false;
        this.objectListView.View = System.Windows.Forms.View.Details;
        this.objectListView.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(this.objectListView_CellEditFinished);
        this.objectListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.objectListView_CellEditStarting);
        this.objectListView.CellEditValidating += new BrightIdeasSoftware.CellEditEventHandler(this.objectListView_CellEditValidating);
        this.objectListView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.ObjectListView_FormatCell);
        // 
        // colDelete
        // 
        this.colDelete.Groupable = false;
        this.colDelete.IsEditable = false;
        this.colDelete.Sortable = false;
        this.colDelete.Text = "";
        this.colDelete.Width = 30;
        // 
        // olvcTipoImpresion
        // 
        this.olvcTipoImpresion.AspectName = "PrinterType";
        this.olvcTipoImpresion.Text = "Tipo de impresión";
        this.olvcTipoImpresion.Width = 130;
        // 
        // olvcAmplio
        // 
        this.olvcAmplio.AspectName = "From";
        this.olvcAmplio.Text = "Desde";
        this.olvcAmplio.Width = 130;
        // 
        // olvcLargo
        // 
        this.olvcLargo.AspectName = "To";
        this.olvcLargo.Text = "Hasta";
        this.olvcLargo.Width = 130;
        // 
        // olvcBN
        // 
        this.olvcBN.AspectName = "PriceOneFace";
        this.olvcBN.AspectToStringFormat = "{0:N2}";
        this.olvcBN.AutoCompleteEditor = false;
        this.olvcBN.AutoCompleteEditorMode = System.Windows.Forms.AutoCompleteMode.None;
        this.olvcBN.Text = "Precio B/N";
        this.olvcBN.Width = 130;
        // 
        // olvcColor
        // 
        this.olvcColor.AspectName = "PriceTwoFaces";
        this.olvcColor.AspectToStringFormat = "{0:N2}";
        this.olvcColor.Text = "Precio color";
        this.olvcColor.Width = 130;
        // 
        // btnAccept
        // 
        this.btnAccept.Location = new System.Drawing.Point(522, 438);
        this.btnAccept.Name = "btnAccept";
        this.btnAccept.Size = new System.Drawing.Size(130, 49);
        this.btnAccept.TabIndex = 1;
        this.btnAccept.Text = "Aceptar";
        this.btnAccept.UseVisualStyleBackColor = true;
        this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(658, 438);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(130, 49);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancelar";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // gbxNuevoPrecio
        // 
        this.gbxNuevoPrecio.Controls.Add(this.txtPrecioColor);
        this.gbxNuevoPrecio.Controls.Add(this.txtPrecioBW);
        this.gbxNuevoPrecio.Controls.Add(this.txtAlto);
        this.gbxNuevoPrecio.Controls.Add(this.txtAncho);
        this.gbxNuevoPrecio.Controls.Add(this.lblPrecioColor);
        this.gbxNuevoPrecio.Controls.Add(this.lblPrecioBW);
        this.gbxNuevoPrecio.Controls.Add(this.lblAlto);
        this.gbxNuevoPrecio.Controls.Add(this.lblAncho);
        this.gbxNuevoPrecio.Controls.Add(this.ddlColor);
        this.gbxNuevoPrecio.Controls.Add(this.lblTipo);
        this.gbxNuevoPrecio.Controls.Add(this.btnAdd);
        this.gbxNuevoPrecio.Location = new System.Drawing.Point(12, 12);
        this.gbxNuevoPrecio.Name = "gbxNuevoPrecio";
        this.gbxNuevoPrecio.Size = new System.Drawing.Size(776, 65);
        this.gbxNuevoPrecio.TabIndex = 0;
        this.gbxNuevoPrecio.TabStop = false;
        // 
        // txtPrecioColor
        // 
        this.txtPrecioColor.Location = new System.Drawing.Point(461, 37);
        this.txtPrecioColor.Name = "txtPrecioColor";
        this.txtPrecioColor.Size = new System.Drawing.Size(100, 20);
        this.txtPrecioColor.TabIndex = 4;
        this.txtPrecioColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecio_KeyPress);
        // 
        // txtPrecioBW
        // 
        this.txtPrecioBW.Location = new System.Drawing.Point(355, 37);
        this.txtPrecioBW.Name = "txtPrecioBW";
        this.txtPrecioBW.Size = new System.Drawing.Size(100, 20);
        this.txtPrecioBW.TabIndex = 3;
        this.txtPrecioBW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecio_KeyPress);
        // 
        // txtAlto
        // 
        this.txtAlto.Location = new System.Drawing.Point(249, 37);
        this.txtAlto.Name = "txtAlto";
        this.txtAlto.Size = new System.Drawing.Size(100, 20);
        this.txtAlto.TabIndex = 2;
        this.txtAlto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntero_KeyPress);
        // 
        // txtAncho
        // 
        this.txtAncho.Location = new System.Drawing.Point(143, 37);
        this.txtAncho.Name = "txtAncho";
        this.txtAncho.Size = new System.Drawing.Size(100, 20);
        this.txtAncho.TabIndex = 1;
        this.txtAncho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntero_KeyPress);
        // 
        // lblPrecioColor
        // 
        this.lblPrecioColor.AutoSize = true;
        this.lblPrecioColor.Location = new System.Drawing.Point(458, 16);
        this.lblPrecioColor.Name = "lblPrecioColor";
        this.lblPrecioColor.Size = new System.Drawing.Size(75, 13);
        this.lblPrecioColor.TabIndex = 7;
        this.lblPrecioColor.Text = "Precio color";
        // 
        // lblPrecioBW
        // 
        this.lblPrecioBW.AutoSize = true;
        this.lblPrecioBW.Location = new System.Drawing.Point(352, 16);
        this.lblPrecioBW.Name = "lblPrecioBW";
        this.lblPrecioBW.Size = new System.Drawing.Size(70, 13);
        this.lblPrecioBW.TabIndex = 6;
        this.lblPrecioBW.Text = "Precio B/N";
        // 
        // lblAlto
        // 
        this.lblAlto.AutoSize = true;
        this.lblAlto.Location = new System.Drawing.Point(246, 16);
        this.lblAlto.Name = "lblAlto";
        this.lblAlto.Size = new System.Drawing.Size(35, 13);
        this.lblAlto.TabIndex = 5;
        this.lblAlto.Text = "Hasta";
        // 
        // lblAncho
        // 
        this.lblAncho.AutoSize = true;
        this.lblAncho.Location = new System.Drawing.Point(140, 16);
        this.lblAncho.Name = "lblAncho";
        this.lblAncho.Size = new System.Drawing.Size(38, 13);
        this.lblAncho.TabIndex = 4;
        this.lblAncho.Text = "Desde";
        // 
        // ddlColor
        // 
        this.ddlColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ddlColor.FormattingEnabled = true;
        this.ddlColor.Location = new System.Drawing.Point(15, 37);
        this.ddlColor.Name = "ddlColor";
        this.ddlColor.Size = new System.Drawing.Size(122, 21);
        this.ddlColor.TabIndex = 0;
        // 
        // lblTipo
        // 
        this.lblTipo.AutoSize = true;
        this.lblTipo.Location = new System.Drawing.Point(12, 16);
        this.lblTipo.Name = "lblTipo";
        this.lblTipo.Size = new System.Drawing.Size(28, 13);
        this.lblTipo.TabIndex = 2;
        this.lblTipo.Text = "Tipo";
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new System.Drawing.Point(695, 36);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(75, 23);
        this.btnAdd.TabIndex = 5;
        this.btnAdd.Text = "Agregar";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // PriceSettingsForm
        // 
        this.AcceptButton = this.btnAccept;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(800, 499);
        this.Controls.Add(this.gbxNuevoPrecio);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnAccept);
        this.Controls.Add(this.objectListView);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "PriceSettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Precios de pliegos";
        this.Load += new System.EventHandler(this.PriceSettingsForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.objectListView)).EndInit();
        this.gbxNuevoPrecio.ResumeLayout(false);
        this.gbxNuevoPrecio.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
