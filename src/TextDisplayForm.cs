/*
 * On load, hides Cancel unless UseOkCancel is set and fills the read-only box with the file's
 * text. For a .pdf file, PdfPig extracts each page in content order and joins the pages with
 * newlines.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace RoomTool
{
	/// <summary>
	/// Shows the text of a file, a PDF's included, with OK, or OK and Cancel.
	/// </summary>
	public partial class TextDisplayForm : XtraForm
	{
		public TextDisplayForm()
		{
			InitializeComponent();
		}

		public string ContentsFileName { get; set; }
		public bool UseOkCancel { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			cancelButton.Visible = UseOkCancel;
			// ContentsFileName must be set before the form loads, and the check ignores case, so
			// .PDF also goes through PdfPig.
			if (Path.GetExtension(ContentsFileName).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
			{
				using (var document = PdfDocument.Open(ContentsFileName))
				{
					contentsTextBox.Text = string.Join(Environment.NewLine, document.GetPages().Select(page => ContentOrderTextExtractor.GetText(page)));
				}
			}
			else
			{
				contentsTextBox.Text = File.ReadAllText(ContentsFileName);
			}
		}
	}
}
