// Stand-in for the ObjectListView library (BrightIdeasSoftware.ObjectListView): a list of model
// objects over System.Windows.Forms.ListView. Each row shows one object through the OLVColumns;
// cells are edited in place with the cell-edit events, check-box cells raise SubItemChecking,
// rows and cells are formatted through FormatRow/FormatCell, and rows can be grouped, sorted,
// moved, dragged and dropped. Only the members this project calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None,
            SingleClick,
            DoubleClick,
            F2Only,
        }

        private readonly List<object> objects = new List<object>();
        private bool hasObjects;
        private Control editor;
        private CellEditEventArgs editArgs;
        private SimpleDropSink dropSink;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public event EventHandler<CellClickEventArgs> CellClick;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditValidating;
        public event CellEditEventHandler CellEditFinishing;
        public event CellEditEventHandler CellEditFinished;
        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event EventHandler<SubItemCheckingEventArgs> SubItemChecking;
        public event EventHandler<BeforeSortingEventArgs> BeforeSorting;
        public event EventHandler<OlvDropEventArgs> CanDrop;
        public event EventHandler<OlvDropEventArgs> Dropped;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        public CellEditActivateMode CellEditActivation { get; set; }
        public bool UseCellFormatEvents { get; set; }
        public IOverlay EmptyListMsgOverlay { get; set; }
        public bool IsSimpleDragSource { get; set; }
        public OLVColumn PrimarySortColumn { get; set; }
        public SortOrder PrimarySortOrder { get; set; }
        public OLVColumn SecondarySortColumn { get; set; }
        public SortOrder SecondarySortOrder { get; set; }
        public bool IsCellEditing => editor != null;

        public bool IsSimpleDropSink
        {
            get => dropSink != null;
            set
            {
                dropSink = value ? new SimpleDropSink() : null;
                AllowDrop = value;
            }
        }

        public SimpleDropSink DropSink => dropSink;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable Objects
        {
            get => hasObjects ? objects.ToList() : null;
            set => SetObjects(value);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get => SelectedItems.Count == 1 ? ((OLVListItem)SelectedItems[0]).RowObject : null;
            set => SelectedObjects = value == null ? new object[0] : new[] { value };
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList SelectedObjects
        {
            get => SelectedItems.Cast<OLVListItem>().Select(i => i.RowObject).ToList();
            set
            {
                var wanted = value == null ? new List<object>() : value.Cast<object>().ToList();
                foreach (OLVListItem item in Items)
                {
                    item.Selected = wanted.Contains(item.RowObject);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get => SelectedIndices.Count == 1 ? SelectedIndices[0] : -1;
            set
            {
                SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
                if (value >= 0 && value < Items.Count)
                {
                    Items[value].Selected = true;
                    FocusedItem = Items[value];
                }
            }
        }

        /// <summary>The row and column at the top of the view, to be given back to LowLevelScroll.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point LowLevelScrollPosition => new Point(0, TopItem?.Index ?? 0);

        public void LowLevelScroll(int dx, int dy)
        {
            if (dy >= 0 && dy < Items.Count)
            {
                EnsureVisible(Items.Count - 1);
                EnsureVisible(dy);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SetObjects(IEnumerable collection)
        {
            objects.Clear();
            hasObjects = collection != null;
            if (collection != null)
            {
                objects.AddRange(collection.Cast<object>());
            }
            BuildList();
        }

        public void AddObject(object modelObject) => AddObjects(new[] { modelObject });

        public void AddObjects(ICollection modelObjects)
        {
            objects.AddRange(modelObjects.Cast<object>());
            hasObjects = true;
            BuildList();
        }

        public void InsertObjects(int index, ICollection modelObjects)
        {
            objects.InsertRange(Math.Max(0, Math.Min(index, objects.Count)), modelObjects.Cast<object>());
            hasObjects = true;
            BuildList();
        }

        public void RemoveObject(object modelObject) => RemoveObjects(new[] { modelObject });

        public void RemoveObjects(ICollection modelObjects)
        {
            foreach (object model in modelObjects)
            {
                objects.Remove(model);
            }
            BuildList();
        }

        public void ClearObjects() => SetObjects(null);

        /// <summary>Takes the objects out of the list and puts them back, in their order, before the row at the index.</summary>
        public void MoveObjects(int index, ICollection modelObjects)
        {
            var moving = modelObjects.Cast<object>().Where(objects.Contains).ToList();
            index -= objects.Take(Math.Max(0, Math.Min(index, objects.Count))).Count(moving.Contains);
            moving.ForEach(m => objects.Remove(m));
            objects.InsertRange(Math.Max(0, Math.Min(index, objects.Count)), moving);
            BuildList();
        }

        public void RefreshObject(object modelObject) => RefreshObjects(new[] { modelObject });

        public void RefreshObjects(IList modelObjects)
        {
            foreach (OLVListItem item in Items)
            {
                if (modelObjects.Contains(item.RowObject))
                {
                    RefreshItem(item);
                }
            }
        }

        public void RefreshItem(OLVListItem item)
        {
            var fresh = MakeItem(item.RowObject, item.Index);
            for (int i = 0; i < fresh.SubItems.Count && i < item.SubItems.Count; i++)
            {
                item.SubItems[i] = fresh.SubItems[i];
            }
            item.BackColor = fresh.BackColor;
            item.ForeColor = fresh.ForeColor;
            item.ImageIndex = fresh.ImageIndex;
        }

        public OLVListItem GetItem(int index) => index >= 0 && index < Items.Count ? (OLVListItem)Items[index] : null;

        public object GetModelObject(int index) => GetItem(index)?.RowObject;

        public OLVColumn GetColumn(int index) => index >= 0 && index < Columns.Count ? Columns[index] as OLVColumn : null;

        public void BuildGroups() => BuildGroups(PrimarySortColumn ?? GetColumn(0), PrimarySortOrder == SortOrder.None ? SortOrder.Ascending : PrimarySortOrder);

        /// <summary>Puts the rows in one group for each key of the column; with ShowGroups off, removes the groups.</summary>
        public void BuildGroups(OLVColumn column, SortOrder order)
        {
            Groups.Clear();
            if (!ShowGroups || column == null)
            {
                return;
            }
            var keys = Items.Cast<OLVListItem>().Select(i => column.GetGroupKey(i.RowObject)).Distinct().ToList();
            keys.Sort((a, b) => Compare(a, b) * (order == SortOrder.Descending ? -1 : 1));
            var groups = new Dictionary<string, ListViewGroup>();
            foreach (object key in keys)
            {
                string title = column.ConvertGroupKeyToTitle(key);
                var group = new ListViewGroup(title) { Tag = new OLVGroup(key, title) };
                Groups.Add(group);
                groups[key?.ToString() ?? ""] = group;
            }
            foreach (OLVListItem item in Items)
            {
                item.Group = groups[column.GetGroupKey(item.RowObject)?.ToString() ?? ""];
            }
        }

        public new void Sort() => Sort(PrimarySortColumn, PrimarySortOrder == SortOrder.None ? SortOrder.Ascending : PrimarySortOrder);

        public void Sort(OLVColumn column, SortOrder order)
        {
            var args = new BeforeSortingEventArgs(column, order);
            BeforeSorting?.Invoke(this, args);
            if (args.Canceled || args.ColumnToSort == null)
            {
                return;
            }
            PrimarySortColumn = args.ColumnToSort;
            PrimarySortOrder = args.SortOrder;
            var sorted = objects.OrderBy(o => PrimarySortColumn.GetValue(o), Comparer<object>.Create(Compare)).ToList();
            if (PrimarySortOrder == SortOrder.Descending)
            {
                sorted.Reverse();
            }
            objects.Clear();
            objects.AddRange(sorted);
            BuildList();
        }

        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            return a is IComparable comparable && a.GetType() == b.GetType() ? comparable.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private void BuildList()
        {
            var selected = SelectedObjects;
            BeginUpdate();
            Items.Clear();
            for (int i = 0; i < objects.Count; i++)
            {
                Items.Add(MakeItem(objects[i], i));
            }
            if (ShowGroups && PrimarySortColumn != null)
            {
                BuildGroups(PrimarySortColumn, PrimarySortOrder);
            }
            SelectedObjects = selected;
            EndUpdate();
        }

        private OLVListItem MakeItem(object model, int index)
        {
            var columns = Columns.Cast<ColumnHeader>().ToList();
            var cells = columns.Select(c => c is OLVColumn column
                ? new OLVListSubItem(column.GetValue(model), column.GetStringValue(model))
                : new OLVListSubItem(null, "")).ToArray();
            if (cells.Length == 0)
            {
                cells = new[] { new OLVListSubItem(model, model?.ToString() ?? "") };
            }
            var item = new OLVListItem(model, cells);
            if (columns.Count > 0 && columns[0] is OLVColumn first && first.ImageGetter != null)
            {
                object image = first.ImageGetter(model);
                if (image is int imageIndex) item.ImageIndex = imageIndex;
                else if (image is string imageKey) item.ImageKey = imageKey;
            }
            var rowArgs = new FormatRowEventArgs { ListView = this, Item = item, RowIndex = index, UseCellFormatEvents = UseCellFormatEvents };
            FormatRow?.Invoke(this, rowArgs);
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i].BackColor = item.BackColor;
                cells[i].ForeColor = item.ForeColor;
                if (rowArgs.UseCellFormatEvents)
                {
                    FormatCell?.Invoke(this, new FormatCellEventArgs { ListView = this, Item = item, RowIndex = index, ColumnIndex = i, Column = GetColumn(i), SubItem = cells[i], UseCellFormatEvents = true });
                }
            }
            return item;
        }

        private OlvListViewHitTestInfo HitTestCell(Point location)
        {
            var info = new OlvListViewHitTestInfo();
            ListViewHitTestInfo hit = HitTest(location);
            info.Location = hit.Location;
            info.Item = hit.Item as OLVListItem;
            if (info.Item != null)
            {
                int x = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (location.X >= x && location.X < x + Columns[i].Width)
                    {
                        info.ColumnIndex = i;
                        break;
                    }
                    x += Columns[i].Width;
                }
                info.Column = GetColumn(info.ColumnIndex);
                info.SubItem = info.Item.GetSubItem(info.ColumnIndex);
            }
            return info;
        }

        private T CellArgs<T>(MouseEventArgs e) where T : CellEventArgs, new()
        {
            var hit = HitTestCell(e.Location);
            return new T
            {
                ListView = this,
                HitTest = hit,
                Item = hit.Item,
                SubItem = hit.SubItem,
                Column = hit.Column,
                ColumnIndex = hit.ColumnIndex,
                Model = hit.RowObject,
                RowIndex = hit.Item?.Index ?? -1,
                Location = e.Location,
                ModifierKeys = Control.ModifierKeys,
            };
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right)
            {
                var right = CellArgs<CellRightClickEventArgs>(e);
                CellRightClick?.Invoke(this, right);
                right.MenuStrip?.Show(this, e.Location);
                return;
            }
            var args = CellArgs<CellClickEventArgs>(e);
            args.ClickCount = e.Clicks;
            CellClick?.Invoke(this, args);
            if (args.Handled || args.Item == null || args.Column == null)
            {
                return;
            }
            if (args.Column.CheckBoxes)
            {
                ToggleCheckBox(args.Item, args.ColumnIndex);
            }
            else if (CellEditActivation == CellEditActivateMode.SingleClick)
            {
                StartCellEdit(args.Item, args.ColumnIndex);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var hit = HitTestCell(e.Location);
            if (CellEditActivation == CellEditActivateMode.DoubleClick && hit.Item != null)
            {
                StartCellEdit(hit.Item, hit.ColumnIndex);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && CellEditActivation != CellEditActivateMode.None && FocusedItem is OLVListItem item)
            {
                int column = Enumerable.Range(0, Columns.Count).FirstOrDefault(i => GetColumn(i)?.IsEditable == true);
                StartCellEdit(item, column);
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = GetColumn(e.Column);
            if (column != null && column.Sortable)
            {
                Sort(column, column == PrimarySortColumn && PrimarySortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
            }
        }

        /// <summary>Asks SubItemChecking, then writes the new state into the row's aspect.</summary>
        public void ToggleCheckBox(OLVListItem item, int columnIndex)
        {
            OLVColumn column = GetColumn(columnIndex);
            bool current = column.GetValue(item.RowObject) is bool value && value;
            var args = new SubItemCheckingEventArgs(column, item, columnIndex,
                current ? CheckState.Checked : CheckState.Unchecked, current ? CheckState.Unchecked : CheckState.Checked);
            SubItemChecking?.Invoke(this, args);
            if (!args.Canceled)
            {
                column.PutValue(item.RowObject, args.NewValue == CheckState.Checked);
                RefreshItem(item);
            }
        }

        /// <summary>
        /// Opens an editor over the cell: a NumericUpDown for numbers, a CheckBox for true/false, a
        /// TextBox for the rest, or whatever control a CellEditStarting handler puts in its place.
        /// </summary>
        public void StartCellEdit(OLVListItem item, int columnIndex)
        {
            OLVColumn column = GetColumn(columnIndex);
            if (column == null || !column.IsEditable || column.CheckBoxes || IsCellEditing)
            {
                return;
            }
            Rectangle bounds = item.GetSubItem(columnIndex).Bounds;
            if (columnIndex == 0)
            {
                bounds.Width = column.Width;
            }
            object value = column.GetValue(item.RowObject);
            var args = new CellEditEventArgs(column, MakeEditor(value, column), bounds, item, columnIndex);
            CellEditStarting?.Invoke(this, args);
            if (args.Cancel || args.Control == null)
            {
                return;
            }
            editArgs = args;
            editor = args.Control;
            editor.Bounds = args.CellBounds;
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            Controls.Add(editor);
            editor.Focus();
        }

        private static Control MakeEditor(object value, OLVColumn column)
        {
            switch (value)
            {
                case int _:
                case short _:
                case long _:
                case byte _:
                    return new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, Value = Convert.ToDecimal(value) };
                case decimal _:
                case double _:
                case float _:
                    return new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 2, Value = Convert.ToDecimal(value) };
                case bool check:
                    return new CheckBox { Checked = check };
                default:
                    var text = new TextBox { Text = value?.ToString() ?? "" };
                    if (column.AutoCompleteEditor && column.AutoCompleteEditorMode != AutoCompleteMode.None)
                    {
                        text.AutoCompleteMode = column.AutoCompleteEditorMode;
                    }
                    return text;
            }
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                FinishCellEdit(e.KeyCode == Keys.Escape);
            }
        }

        private void OnEditorLeave(object sender, EventArgs e) => FinishCellEdit(false);

        /// <summary>
        /// Ends the edit: CellEditValidating may refuse the value and keep the editor open;
        /// CellEditFinishing may cancel; otherwise the value goes into the row's aspect.
        /// Returns false where the edit goes on.
        /// </summary>
        public bool FinishCellEdit(bool cancel)
        {
            if (editor == null)
            {
                return true;
            }
            var args = editArgs;
            args.NewValue = EditorValue(editor, args.Value);
            if (!cancel)
            {
                CellEditValidating?.Invoke(this, args);
                if (args.Cancel)
                {
                    args.Cancel = false;
                    return false;
                }
            }
            args.Cancel = cancel;
            CellEditFinishing?.Invoke(this, args);
            Control done = editor;
            editor = null;
            editArgs = null;
            done.Leave -= OnEditorLeave;
            Controls.Remove(done);
            if (!args.Cancel)
            {
                args.Column.PutValue(args.RowObject, args.NewValue);
            }
            if (args.ListViewItem.ListView == this)
            {
                RefreshItem(args.ListViewItem);
            }
            CellEditFinished?.Invoke(this, args);
            Focus();
            return true;
        }

        private static object EditorValue(Control control, object oldValue)
        {
            switch (control)
            {
                case NumericUpDown number:
                    return oldValue == null || oldValue is decimal ? number.Value : Convert.ChangeType(number.Value, oldValue.GetType());
                case CheckBox check:
                    return check.Checked;
                case ComboBox combo:
                    return combo.SelectedItem ?? combo.Text;
                default:
                    return control.Text;
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (IsSimpleDragSource && SelectedObjects.Count > 0)
            {
                DoDragDrop(new DataObject(SelectedObjects), DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            AskCanDrop(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            AskCanDrop(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (dropSink == null)
            {
                return;
            }
            var args = DropArgs(e);
            CanDrop?.Invoke(this, args);
            if (args.Effect != DragDropEffects.None)
            {
                e.Effect = args.Effect;
                Dropped?.Invoke(this, args);
            }
        }

        private void AskCanDrop(DragEventArgs e)
        {
            if (dropSink == null)
            {
                return;
            }
            var args = DropArgs(e);
            CanDrop?.Invoke(this, args);
            e.Effect = args.Effect;
        }

        /// <summary>Finds the row under the mouse and whether the drop goes on it, above or below it.</summary>
        private OlvDropEventArgs DropArgs(DragEventArgs e)
        {
            Point point = PointToClient(new Point(e.X, e.Y));
            var item = GetItemAt(Math.Min(Math.Max(point.X, 0), Math.Max(ClientSize.Width - 1, 0)), point.Y) as OLVListItem;
            DropTargetLocation location = DropTargetLocation.Background;
            if (item != null)
            {
                Rectangle bounds = item.Bounds;
                bool upper = point.Y < bounds.Top + bounds.Height / 2;
                location = dropSink.CanDropBetween && (!dropSink.CanDropOnItem || point.Y < bounds.Top + bounds.Height / 4 || point.Y > bounds.Bottom - bounds.Height / 4)
                    ? (upper ? DropTargetLocation.AboveItem : DropTargetLocation.BelowItem)
                    : DropTargetLocation.Item;
            }
            else if (Items.Count > 0 && dropSink.CanDropBetween)
            {
                item = (OLVListItem)Items[Items.Count - 1];
                location = DropTargetLocation.BelowItem;
            }
            dropSink.DropTargetItem = item;
            dropSink.DropTargetIndex = item?.Index ?? -1;
            dropSink.DropTargetLocation = location;
            return new OlvDropEventArgs
            {
                DragEventArgs = e,
                ListView = this,
                Effect = e.Effect,
                DropTargetIndex = dropSink.DropTargetIndex,
                DropTargetItem = item,
                DropTargetLocation = location,
                MouseLocation = point,
            };
        }
    }
}
