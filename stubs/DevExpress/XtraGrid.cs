// Stand-in for DevExpress.XtraGrid: a grid of the rows of a list, built on the Windows Forms
// DataGridView, with a drop-down editor over the cells of a column that has a ColumnEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView
	{
		public GridControl()
		{
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			RowHeadersVisible = false;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		public BaseView MainView { get; set; }
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		public new object DataSource
		{
			get => base.DataSource;
			set
			{
				base.DataSource = value;
				(MainView as GridView)?.PopulateColumns();
			}
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		internal GridColumn(PropertyDescriptor property)
		{
			Property = property;
		}

		internal PropertyDescriptor Property { get; }
		public string FieldName => Property.Name;
		public RepositoryItemComboBox ColumnEdit { get; set; }
	}

	public class GridColumnCollection : KeyedCollection<string, GridColumn>
	{
		protected override string GetKeyForItem(GridColumn item)
		{
			return item.FieldName;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(GridColumn column, object value)
		{
			Column = column;
			Value = value;
		}

		public GridColumn Column { get; }
		public object Value { get; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridOptionsView
	{
		public bool ShowGroupPanel { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>
	/// The rows of the grid's DataSource, one column per public property of the row type.
	/// </summary>
	public class GridView : BaseView
	{
		private GridControl gridControl;

		public GridColumnCollection Columns { get; } = new GridColumnCollection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public int LevelIndent { get; set; }
		public int PreviewIndent { get; set; }
		public int FocusedRowHandle { get; set; }
		public GridColumn FocusedColumn { get; set; }
		public Control ActiveEditor { get; private set; }

		public event EventHandler ShownEditor;
		public event EventHandler<CellValueChangedEventArgs> CellValueChanged;

		public GridControl GridControl
		{
			get => gridControl;
			set
			{
				gridControl = value;
				gridControl.CellClick += OnCellClick;
			}
		}

		internal void PopulateColumns()
		{
			Columns.Clear();
			foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(gridControl.DataSource))
			{
				Columns.Add(new GridColumn(property));
			}
		}

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			// This stub takes a row handle as the index into the DataSource list, whereas in
			// DevExpress a row handle is a position among the view's rows, which differs from the
			// list index once rows are sorted or grouped.
			return Columns[fieldName].Property.GetValue(((IList)gridControl.DataSource)[rowHandle]);
		}

		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			column.Property.SetValue(((IList)gridControl.DataSource)[rowHandle], value);
			gridControl.InvalidateRow(rowHandle);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, value));
		}

		/// <summary>
		/// Writes the active editor's value into the focused cell.
		/// </summary>
		public void PostEditor()
		{
			// This stub posts only a ComboBoxEdit's value, whereas the DevExpress GridView posts
			// the value of whichever editor is active.
			if (ActiveEditor is ComboBoxEdit editor)
			{
				SetRowCellValue(FocusedRowHandle, FocusedColumn, editor.EditValue);
			}
		}

		public void RefreshData()
		{
			HideEditor();
			((CurrencyManager)gridControl.BindingContext[gridControl.DataSource]).Refresh();
		}

		private void HideEditor()
		{
			if (ActiveEditor != null)
			{
				gridControl.Controls.Remove(ActiveEditor);
				ActiveEditor.Dispose();
				ActiveEditor = null;
			}
		}

		private void OnCellClick(object sender, DataGridViewCellEventArgs e)
		{
			HideEditor();
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			FocusedRowHandle = e.RowIndex;
			FocusedColumn = Columns[gridControl.Columns[e.ColumnIndex].DataPropertyName];
			if (FocusedColumn.ColumnEdit == null)
			{
				return;
			}
			var editor = new ComboBoxEdit(FocusedColumn.ColumnEdit) { Bounds = gridControl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) };
			gridControl.Controls.Add(editor);
			ActiveEditor = editor;
			editor.Focus();
			ShownEditor?.Invoke(this, EventArgs.Empty);
			editor.LoadItems(GetRowCellValue(FocusedRowHandle, FocusedColumn.FieldName));
		}
	}
}
