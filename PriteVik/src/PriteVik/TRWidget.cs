/*
 * Builds and fills a small form for one entry: a date label, a title picked from a combo box of
 * categories, a location field and a multi-line comment, with a delete button beside them. The
 * constructor only runs Build, which lays out the widgets and leaves the whole widget hidden.
 * Initialize must be called afterwards to set the localized captions, load the sorted category
 * names into the combo box, give the delete button its image and tooltip, and apply text styles.
 * Focusing the empty comment box puts one space into it.
 */
using System;
using System.Linq;
using Gtk;
using Mono.Unix;
using System.Drawing;
using DockLib;
using DockLib.EventProcessingService;
using Gdk;
namespace PriteVik
{
	/// <summary>
	/// Marks the widget as one a designer toolbox may offer.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(true)]
	public class TRWidget : Gtk.Bin
	{
		/// <summary>
		/// All widget fields are created by Build; none exist before it runs.
		/// </summary>
		private global::Gtk.VBox vbox1;
		private global::Gtk.HBox hbox4;
		private global::Gtk.VBox vbox3;
		private global::Gtk.HBox hbox8;
		private global::Gtk.Label lblDate;
		private global::Gtk.Label LblSelectedDate;
		private global::Gtk.HBox hbox5;
		private global::Gtk.Label LblTitle;
		private global::Gtk.ComboBox cmbTitle;
		private global::Gtk.HBox hbox6;
		private global::Gtk.Label LblLoc;
		private global::Gtk.Entry TxtLocation;
		private global::Gtk.HBox hbox7;
		private global::Gtk.Label LblComment;
		private global::Gtk.ScrolledWindow GtkScrolledWindow;
		private global::Gtk.TextView TxtComments;
		private global::Gtk.VBox vbox2;
		private global::Gtk.Button BtnDeleteComment;
		
		/// <summary>
		/// vbox1 holds hbox4. hbox4 holds vbox3, with four rows for date, title, location and
		/// comment, and vbox2, which holds the delete button. The captions are 65 pixels wide and
		/// aligned to the top, so they line up in a column.
		/// </summary>
		protected virtual void Build ()
		{
			Stetic.Gui.Initialize (this);
			// Widget PriteVik.TRWidget
			Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.TRWidget";
			this.vbox1 = new global::Gtk.VBox ();
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;
			this.vbox1.BorderWidth = ((uint)(3));
			// Container child vbox1.Gtk.Box+BoxChild
			this.hbox4 = new global::Gtk.HBox ();
			this.hbox4.Name = "hbox4";
			// Container child hbox4.Gtk.Box+BoxChild
			this.vbox3 = new global::Gtk.VBox ();
			this.vbox3.Name = "vbox3";
			this.vbox3.Spacing = 6;
			// Container child vbox3.Gtk.Box+BoxChild
			this.hbox8 = new global::Gtk.HBox ();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;
			// Container child hbox8.Gtk.Box+BoxChild
			this.lblDate = new global::Gtk.Label ();
			this.lblDate.WidthRequest = 65;
			this.lblDate.Name = "lblDate";
			this.lblDate.Yalign = 0F;
			this.lblDate.LabelProp = global::Mono.Unix.Catalog.GetString ("Date");
			this.lblDate.Justify = global::Gtk.Justification.Right;
			this.hbox8.Add (this.lblDate);
			global::Gtk.Box.BoxChild w1 = ((global::Gtk.Box.BoxChild)(this.hbox8 [this.lblDate]));
			w1.Position = 0;
			w1.Expand = false;
			w1.Fill = false;
			// Container child hbox8.Gtk.Box+BoxChild
			this.LblSelectedDate = new global::Gtk.Label ();
			// Gets no text here; Initialize clears it.
			this.LblSelectedDate.WidthRequest = 150;
			this.LblSelectedDate.Name = "LblSelectedDate";
			this.hbox8.Add (this.LblSelectedDate);
			global::Gtk.Box.BoxChild w2 = ((global::Gtk.Box.BoxChild)(this.hbox8 [this.LblSelectedDate]));
			w2.Position = 1;
			w2.Expand = false;
			w2.Fill = false;
			this.vbox3.Add (this.hbox8);
			global::Gtk.Box.BoxChild w3 = ((global::Gtk.Box.BoxChild)(this.vbox3 [this.hbox8]));
			w3.Position = 0;
			w3.Expand = false;
			w3.Fill = false;
			// Container child vbox3.Gtk.Box+BoxChild
			this.hbox5 = new global::Gtk.HBox ();
			this.hbox5.Name = "hbox5";
			this.hbox5.Spacing = 6;
			// Container child hbox5.Gtk.Box+BoxChild
			this.LblTitle = new global::Gtk.Label ();
			this.LblTitle.WidthRequest = 65;
			this.LblTitle.Name = "LblTitle";
			this.LblTitle.Yalign = 0F;
			this.LblTitle.LabelProp = global::Mono.Unix.Catalog.GetString ("Title");
			this.LblTitle.Justify = global::Gtk.Justification.Right;
			this.hbox5.Add (this.LblTitle);
			global::Gtk.Box.BoxChild w4 = ((global::Gtk.Box.BoxChild)(this.hbox5 [this.LblTitle]));
			w4.Position = 0;
			w4.Expand = false;
			w4.Fill = false;
			// Container child hbox5.Gtk.Box+BoxChild
			this.cmbTitle = global::Gtk.ComboBox.NewText ();
			this.cmbTitle.Name = "cmbTitle";
			this.hbox5.Add (this.cmbTitle);
			global::Gtk.Box.BoxChild w5 = ((global::Gtk.Box.BoxChild)(this.hbox5 [this.cmbTitle]));
			// Unlike the captions, the combo keeps the default expand and fill, so it takes the
			// row's spare width.
			w5.Position = 1;
			this.vbox3.Add (this.hbox5);
			global::Gtk.Box.BoxChild w6 = ((global::Gtk.Box.BoxChild)(this.vbox3 [this.hbox5]));
			w6.Position = 1;
			w6.Expand = false;
			w6.Fill = false;
			// Container child vbox3.Gtk.Box+BoxChild
			this.hbox6 = new global::Gtk.HBox ();
			this.hbox6.Name = "hbox6";
			this.hbox6.Spacing = 6;
			// Container child hbox6.Gtk.Box+BoxChild
			this.LblLoc = new global::Gtk.Label ();
			this.LblLoc.WidthRequest = 65;
			this.LblLoc.Name = "LblLoc";
			this.LblLoc.Yalign = 0F;
			this.LblLoc.LabelProp = global::Mono.Unix.Catalog.GetString ("Location");
			this.LblLoc.Justify = global::Gtk.Justification.Right;
			this.hbox6.Add (this.LblLoc);
			global::Gtk.Box.BoxChild w7 = ((global::Gtk.Box.BoxChild)(this.hbox6 [this.LblLoc]));
			w7.Position = 0;
			w7.Expand = false;
			w7.Fill = false;
			// Container child hbox6.Gtk.Box+BoxChild
			this.TxtLocation = new global::Gtk.Entry ();
			this.TxtLocation.CanFocus = true;
			this.TxtLocation.Name = "TxtLocation";
			this.TxtLocation.IsEditable = true;
			this.TxtLocation.InvisibleChar = '●';
			this.hbox6.Add (this.TxtLocation);
			global::Gtk.Box.BoxChild w8 = ((global::Gtk.Box.BoxChild)(this.hbox6 [this.TxtLocation]));
			// Like the combo, the location field fills the rest of its row.
			w8.Position = 1;
			this.vbox3.Add (this.hbox6);
			global::Gtk.Box.BoxChild w9 = ((global::Gtk.Box.BoxChild)(this.vbox3 [this.hbox6]));
			w9.Position = 2;
			w9.Expand = false;
			w9.Fill = false;
			// Container child vbox3.Gtk.Box+BoxChild
			this.hbox7 = new global::Gtk.HBox ();
			this.hbox7.Name = "hbox7";
			this.hbox7.Spacing = 6;
			// Container child hbox7.Gtk.Box+BoxChild
			this.LblComment = new global::Gtk.Label ();
			this.LblComment.WidthRequest = 65;
			this.LblComment.Name = "LblComment";
			this.LblComment.Yalign = 0F;
			this.LblComment.LabelProp = global::Mono.Unix.Catalog.GetString ("Comment");
			this.LblComment.Justify = global::Gtk.Justification.Right;
			this.hbox7.Add (this.LblComment);
			global::Gtk.Box.BoxChild w10 = ((global::Gtk.Box.BoxChild)(this.hbox7 [this.LblComment]));
			w10.Position = 0;
			w10.Expand = false;
			w10.Fill = false;
			// Container child hbox7.Gtk.Box+BoxChild
			this.GtkScrolledWindow = new global::Gtk.ScrolledWindow ();
			this.GtkScrolledWindow.Name = "GtkScrolledWindow";
			this.GtkScrolledWindow.ShadowType = global::Gtk.ShadowType.In;
			// Container child GtkScrolledWindow.Gtk.Container+ContainerChild
			this.TxtComments = new global::Gtk.TextView ();
			this.TxtComments.CanFocus = true;
			this.TxtComments.Name = "TxtComments";
			// Long comments break at word boundaries.
			this.TxtComments.WrapMode = global::Gtk.WrapMode.Word;
			this.GtkScrolledWindow.Add (this.TxtComments);
			this.hbox7.Add (this.GtkScrolledWindow);
			global::Gtk.Box.BoxChild w12 = ((global::Gtk.Box.BoxChild)(this.hbox7 [this.GtkScrolledWindow]));
			w12.Position = 1;
			this.vbox3.Add (this.hbox7);
			global::Gtk.Box.BoxChild w13 = ((global::Gtk.Box.BoxChild)(this.vbox3 [this.hbox7]));
			w13.Position = 3;
			w13.Expand = false;
			w13.Fill = false;
			this.hbox4.Add (this.vbox3);
			global::Gtk.Box.BoxChild w14 = ((global::Gtk.Box.BoxChild)(this.hbox4 [this.vbox3]));
			w14.Position = 0;
			// Container child hbox4.Gtk.Box+BoxChild
			this.vbox2 = new global::Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 6;
			// Container child vbox2.Gtk.Box+BoxChild
			this.BtnDeleteComment = new global::Gtk.Button ();
			this.BtnDeleteComment.CanFocus = true;
			this.BtnDeleteComment.Name = "BtnDeleteComment";
			this.BtnDeleteComment.UseUnderline = true;
			this.BtnDeleteComment.Relief = global::Gtk.ReliefStyle.None;
			// Container child BtnDeleteComment.Gtk.Container+ContainerChild
			global::Gtk.Alignment w16 = new global::Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			// Container child GtkAlignment.Gtk.Container+ContainerChild
			global::Gtk.HBox w17 = new global::Gtk.HBox ();
			w17.Spacing = 2;
			// Container child GtkHBox.Gtk.Container+ContainerChild
			global::Gtk.Image w18 = new global::Gtk.Image ();
			w17.Add (w18);
			// Container child GtkHBox.Gtk.Container+ContainerChild
			global::Gtk.Label w19 = new global::Gtk.Label ();
			w17.Add (w19);
			w16.Add (w17);
			this.BtnDeleteComment.Add (w16);
			this.vbox2.Add (this.BtnDeleteComment);
			global::Gtk.Box.BoxChild w23 = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.BtnDeleteComment]));
			w23.Position = 0;
			w23.Expand = false;
			w23.Fill = false;
			this.hbox4.Add (this.vbox2);
			global::Gtk.Box.BoxChild w24 = ((global::Gtk.Box.BoxChild)(this.hbox4 [this.vbox2]));
			w24.Position = 1;
			w24.Expand = false;
			w24.Fill = false;
			this.vbox1.Add (this.hbox4);
			global::Gtk.Box.BoxChild w25 = ((global::Gtk.Box.BoxChild)(this.vbox1 [this.hbox4]));
			// hbox4, the only child of vbox1, is packed from the end.
			w25.PackType = global::Gtk.PackType.End;
			w25.Position = 0;
			w25.Expand = false;
			w25.Fill = false;
			this.Add (this.vbox1);
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			// The children are shown, but the widget itself stays hidden until a caller shows it.
			this.Hide ();
			this.TxtComments.FocusInEvent += new global::Gtk.FocusInEventHandler (this.TxtComments_FocusInEvent);
		}
		
		/// <summary>
		/// Only builds the widgets; the content comes from Initialize.
		/// </summary>
		public TRWidget ()
		{
			this.Build ();
		}
		
		/// <summary>
		/// Must run after construction and after Program.DrariNoCategories is loaded. Each call
		/// appends category names to cmbTitle without clearing it, so a second call lists them
		/// twice.
		/// </summary>
		public void Initialize ()
		{
			//Label and labels
			this.LblComment.Text = Languages.GetString("LblDrariNoComment");
			this.LblLoc.Text = Languages.GetString("LblDrariNoLoc");
			this.LblSelectedDate.Text = "";
			this.LblTitle.Text = Languages.GetString("LblDrariNoTitle");
			
			// ToArray copies the records into a new array, so sorting it leaves the order of
			// Program.DrariNoCategories.Records as it was.
			DrariNoCategoryModel[] categories = Program.DrariNoCategories.Records.ToArray();
			
			//Sort the categories alphabetically
			if (Languages.GetLanguage() == 2)
				Array.Sort(categories, delegate(DrariNoCategoryModel c1, DrariNoCategoryModel c2)
				           {
				// When either item has no name in the chosen language, the pair compares equal.
				if (c1.French == null || c2.French == null) return 0;
				// string.CompareTo uses the current culture, so for example "Accident" sorts
				// before "Bruit".
				return c1.French.CompareTo(c2.French);}
				);
			else if (Languages.GetLanguage() == 3)
				Array.Sort(categories, delegate(DrariNoCategoryModel c1, DrariNoCategoryModel c2)
				           {
				if (c1.Spanish == null || c2.Spanish == null) return 0;
				return c1.Spanish.CompareTo(c2.Spanish);}
				);
			else
				Array.Sort(categories, delegate(DrariNoCategoryModel c1, DrariNoCategoryModel c2){
				if (c1.English == null || c2.English == null) return 0;
				return c1.English.CompareTo(c2.English);}
				);
			// The sort followed Languages.GetLanguage(), while the text chosen here follows
			// Program.Language. Values 1, 2 and 3 pick English, French and Spanish; any other
			// value appends nothing.
			for (int i=0; i<categories.Length; i++) {
				// Skips a category whose English name is "other" in any case, such as "Other". One
				// with no English name is not skipped.
				if (categories[i].English != null && categories[i].English.ToLower().Equals("other"))
				    continue;
				if (Program.Language == 1) {
					this.cmbTitle.AppendText(categories[i].English);
				} else if (Program.Language == 2) {
					this.cmbTitle.AppendText(categories[i].French);
				} else if (Program.Language == 3) {
					this.cmbTitle.AppendText(categories[i].Spanish);
				}
			}
			
			//Setting-up the delete comment button        
			Gdk.Pixbuf pixbufTrash = 
				Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath ("trash.png", Program.LaunchAppType));
			// The trash image is loaded from a resource chosen by Program.LaunchAppType on each
			// call.
			this.BtnDeleteComment.Image = new Gtk.Image(pixbufTrash);
			this.BtnDeleteComment.TooltipText = Languages.GetString ("ToolTipBtnDeleteDrariNo");
			
			
			//Set text attributes and colors
			DocUtils.SetLabelStyleNormal3(this.LblComment);
			DocUtils.SetLabelStyleNormal3(this.LblLoc);
			DocUtils.SetLabelStyleNormal3(this.LblSelectedDate);
			DocUtils.SetLabelStyleBold2(this.lblDate);
			DocUtils.SetLabelStyleNormal3(this.LblTitle);
			DocUtils.SetTextBoxTextStyle(this.TxtLocation);
			DocUtils.SetTextBoxTextStyle(this.TxtComments);
		}
		
		/// <summary>
		/// When the comment box gains focus with an empty buffer, one space is inserted at the
		/// cursor. The buffer then holds " " until the user edits it.
		/// </summary>
		public void TxtComments_FocusInEvent (object sender, EventArgs e)
		{
			TextView comment = sender as TextView;
			TextBuffer c = comment.Buffer;
			if (String.IsNullOrEmpty(c.Text)) {
				c.InsertAtCursor(" ");
			}
		}
	}
}
