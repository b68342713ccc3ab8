/*
 * Builds the whole tools panel in one pass and then connects its event handlers. Below a header,
 * six sections are stacked vertically: a main page with a row of settings columns (radio button
 * groups) above a row of large tool buttons, then separate diagnostics, log-sending, backup,
 * restore and busy-progress sections. Each widget is created, configured and added to its parent
 * before its packing properties are set, working from the innermost widget outwards. The children
 * are all made visible and the panel itself is hidden, and handler wiring comes last so that none
 * of the setup triggers a handler.
 */
using System;
using Gtk;
using Gdk;
using DockController;

namespace PriteVik
{
	public partial class ToolsWidget : Gtk.Bin
	{
		#region Functions -- Private

		/// <summary>
		/// Creates every child widget and stores most of them in instance fields. The inner
		/// alignment, HBox, Image and Label of each icon button stay in locals, so other code can
		/// reach them only by walking that button's child chain. A Bin holds a single child, so
		/// this must run only once per instance: a second run would try to add another
		/// vboxToolsContainer to a bin that already has one. Being protected and virtual, a
		/// subclass can replace the whole layout.
		/// </summary>
		protected virtual void Build()
		{
			// Stetic initialization comes first, before any widget below is constructed, and the
			// Bin attachment follows it.
			Stetic.Gui.Initialize(this);
			// Widget PriteVik.ToolsWidget
			Stetic.BinContainer.Attach(this);
			// The Name strings assigned throughout are GTK widget names, which style rules can
			// match. They are separate from the C# field names, and changing one does not change
			// the other.
			this.Name = "PriteVik.ToolsWidget";
			// Container child PriteVik.ToolsWidget.Gtk.Container+ContainerChild
			this.vboxToolsContainer = new global::Gtk.VBox();
			this.vboxToolsContainer.Name = "vboxToolsContainer";
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.hboxToolsHeader = new global::Gtk.HBox();
			this.hboxToolsHeader.Name = "hboxToolsHeader";
			// Homogeneous gives every child of the header row an equal share of its width; with
			// footer1 as the only child, footer1 receives the whole row.
			this.hboxToolsHeader.Homogeneous = true;
			// Container child hboxToolsHeader.Gtk.Box+BoxChild
			this.footer1 = new global::PriteVik.Footer();
			// WidthRequest and HeightRequest are minimum sizes. With a 40 px height request and
			// the header packed without expand or fill through w2, the header row stays exactly at
			// footer1's requested height instead of growing with the window.
			this.footer1.WidthRequest = 100;
			this.footer1.HeightRequest = 40;
			// Setting Events to ButtonPressMask asks GDK to deliver mouse-button presses to this
			// widget, which it needs before it can receive button-press events. The same mask is
			// given to the diagnostic, log and hyperlink widgets further down.
			this.footer1.Events = ((global::Gdk.EventMask.ButtonPressMask));
			this.footer1.Name = "footer1";
			this.hboxToolsHeader.Add(this.footer1);
			// Box packing properties are held in a BoxChild record that the box's indexer returns.
			// The record exists only after Add has placed the child in that box, which is why
			// every Add in this method is followed by its own lookup. Position 0 makes footer1 the
			// first child.
			global::Gtk.Box.BoxChild w1 = ((global::Gtk.Box.BoxChild)(this.hboxToolsHeader[this.footer1]));
			w1.Position = 0;
			this.vboxToolsContainer.Add(this.hboxToolsHeader);
			// The header's record sets Position 0 so it stays above every section. Expand and Fill
			// false keep it at its requested height; it is the only direct child of
			// vboxToolsContainer packed this way.
			global::Gtk.Box.BoxChild w2 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.hboxToolsHeader]));
			w2.Position = 0;
			w2.Expand = false;
			w2.Fill = false;
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.vboxToolsMain = new global::Gtk.VBox();
			this.vboxToolsMain.Name = "vboxToolsMain";
			this.vboxToolsMain.Spacing = 10;
			// Container child vboxToolsMain.Gtk.Box+BoxChild
			this.vboxTop = new global::Gtk.VBox();
			this.vboxTop.Name = "vboxTop";
			// BorderWidth 6 leaves an empty 6 px margin on every side of hbox8, so vboxTop
			// requests 12 px more width and 12 px more height than its content. Spacing 6 has no
			// effect while hbox8 is its only child.
			this.vboxTop.Spacing = 6;
			this.vboxTop.BorderWidth = ((uint)(6));
			// Container child vboxTop.Gtk.Box+BoxChild
			this.hbox8 = new global::Gtk.HBox();
			this.hbox8.Name = "hbox8";
			// hbox8 holds the six settings columns side by side. Because it is homogeneous, each
			// column gets the same width, taken from the widest column's request. For example, if
			// the widest column asks for 150 px, hbox8 requests 6 × 150 = 900 px and vboxTop then
			// adds 12 px for its border.
			this.hbox8.Homogeneous = true;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxLanguage = new global::Gtk.VBox();
			this.vboxLanguage.Name = "vboxLanguage";
			// Each settings column has the same shape: a VBox with a padded heading label on top
			// and, 6 px below it, an inner VBox of alternating radio rows and option-name labels.
			this.vboxLanguage.Spacing = 6;
			// Container child vboxLanguage.Gtk.Box+BoxChild
			this.lblLanguage = new global::Gtk.Label();
			this.lblLanguage.Name = "lblLanguage";
			// Ypad 4 adds 4 px above and 4 px below the heading text, so the label requests 8 px
			// more height than its text alone.
			this.lblLanguage.Ypad = 4;
			// Catalog.GetString looks the text up in the loaded gettext catalog. It returns the
			// translation when one exists and the original text otherwise. Every visible string
			// set in this method goes through it; widgets given no text are the only exceptions.
			this.lblLanguage.LabelProp = global::Mono.Unix.Catalog.GetString("Language");
			this.vboxLanguage.Add(this.lblLanguage);
			// The heading is packed without expand or fill and keeps its natural height. The inner
			// VBox at position 1 keeps the default expand and fill and so receives any extra
			// height the column has.
			global::Gtk.Box.BoxChild w19 = ((global::Gtk.Box.BoxChild)(this.vboxLanguage[this.lblLanguage]));
			w19.Position = 0;
			w19.Expand = false;
			w19.Fill = false;
			// Container child vboxLanguage.Gtk.Box+BoxChild
			this.vbox28 = new global::Gtk.VBox();
			// vbox28 has no spacing, so its rows touch. Positions 0, 2 and 4 hold the radio rows
			// and positions 1, 3 and 5 hold the option names, which places each name directly
			// under its own button.
			this.vbox28.Name = "vbox28";
			// Container child vbox28.Gtk.Box+BoxChild
			this.hbox16 = new global::Gtk.HBox();
			this.hbox16.Name = "hbox16";
			// Each radio row is a homogeneous HBox of three cells 25 px apart: empty alignment,
			// radio button, empty alignment. For a row 240 px wide each cell gets (240 − 2 × 25) /
			// 3 ≈ 63 px, so the button stays in the middle third whatever the column's width.
			this.hbox16.Homogeneous = true;
			this.hbox16.Spacing = 25;
			// Container child hbox16.Gtk.Box+BoxChild
			this.alignment24 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment24.Name = "alignment24";
			this.hbox16.Add(this.alignment24);
			global::Gtk.Box.BoxChild w21 = ((global::Gtk.Box.BoxChild)(this.hbox16[this.alignment24]));
			// In a homogeneous box every cell gets the same width regardless of expand, so the
			// spacers and the radio cell stay equal even though their expand and fill are left at
			// the defaults.
			w21.Position = 0;
			// Container child hbox16.Gtk.Box+BoxChild
			this.alignment33 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment33.Name = "alignment33";
			// LeftPadding 20 moves the radio button 20 px right inside the middle cell. In a 63 px
			// cell the button is given the remaining 43 px, starting 20 px from the cell's left
			// edge.
			this.alignment33.LeftPadding = ((uint)(20));
			// Container child alignment33.Gtk.Container+ContainerChild
			this.radiobutton1 = new global::Gtk.RadioButton("");
			this.radiobutton1.CanFocus = true;
			this.radiobutton1.Name = "radiobutton1";
			this.radiobutton1.DrawIndicator = true;
			// UseUnderline would turn an underscore in the button's label into a keyboard
			// mnemonic; with the empty label it has no visible effect.
			this.radiobutton1.UseUnderline = true;
			// With FocusOnClick false, a mouse click selects the option without moving keyboard
			// focus to the button. Because CanFocus is true, the button can still be reached from
			// the keyboard.
			this.radiobutton1.FocusOnClick = false;
			// A list built from a null pointer is the empty list, so this starts a new radio group
			// with radiobutton1 as its only member. A button that starts its own group begins
			// active. radiobutton2 and radiobutton3 later join by copying radiobutton1.Group,
			// which makes the three language choices mutually exclusive.
			this.radiobutton1.Group = new GLib.SList(global::System.IntPtr.Zero);
			// An Alignment is a single-child container; the radio button is its only child and
			// inherits the 20 px left padding.
			this.alignment33.Add(this.radiobutton1);
			this.hbox16.Add(this.alignment33);
			global::Gtk.Box.BoxChild w23 = ((global::Gtk.Box.BoxChild)(this.hbox16[this.alignment33]));
			// The padded cell is placed at position 1, between the two spacers at positions 0 and
			// 2.
			w23.Position = 1;
			// Container child hbox16.Gtk.Box+BoxChild
			this.alignment25 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment25.Name = "alignment25";
			this.hbox16.Add(this.alignment25);
			global::Gtk.Box.BoxChild w24 = ((global::Gtk.Box.BoxChild)(this.hbox16[this.alignment25]));
			w24.Position = 2;
			this.vbox28.Add(this.hbox16);
			global::Gtk.Box.BoxChild w25 = ((global::Gtk.Box.BoxChild)(this.vbox28[this.hbox16]));
			// Radio rows and name labels are all packed without expand or fill, so every child of
			// vbox28 keeps its natural height. Any extra height vbox28 receives stays empty below
			// the last label.
			w25.Position = 0;
			w25.Expand = false;
			w25.Fill = false;
			// Container child vbox28.Gtk.Box+BoxChild
			this.lblEnglish = new global::Gtk.Label();
			this.lblEnglish.Name = "lblEnglish";
			// Option-name labels use the default 0.5 Xalign, which centers their text under the
			// middle cell that holds the radio button.
			this.lblEnglish.LabelProp = global::Mono.Unix.Catalog.GetString("English");
			this.vbox28.Add(this.lblEnglish);
			global::Gtk.Box.BoxChild w26 = ((global::Gtk.Box.BoxChild)(this.vbox28[this.lblEnglish]));
			w26.Position = 1;
			w26.Expand = false;
			w26.Fill = false;
			// Container child vbox28.Gtk.Box+BoxChild
			this.hbox17 = new global::Gtk.HBox();
			this.hbox17.Name = "hbox17";
			this.hbox17.Homogeneous = true;
			// Second language row, built the same way as hbox16 so its cell widths and the button
			// position line up with the row above.
			this.hbox17.Spacing = 25;
			// Container child hbox17.Gtk.Box+BoxChild
			this.alignment27 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment27.Name = "alignment27";
			this.hbox17.Add(this.alignment27);
			global::Gtk.Box.BoxChild w27 = ((global::Gtk.Box.BoxChild)(this.hbox17[this.alignment27]));
			w27.Position = 0;
			// Container child hbox17.Gtk.Box+BoxChild
			this.alignment34 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment34.Name = "alignment34";
			// Same 20 px left padding as alignment33, so the three language buttons line up in one
			// vertical column.
			this.alignment34.LeftPadding = ((uint)(20));
			// Container child alignment34.Gtk.Container+ContainerChild
			this.radiobutton2 = new global::Gtk.RadioButton("");
			this.radiobutton2.CanFocus = true;
			this.radiobutton2.Name = "radiobutton2";
			this.radiobutton2.DrawIndicator = true;
			this.radiobutton2.UseUnderline = true;
			this.radiobutton2.FocusOnClick = false;
			// Reading radiobutton1.Group returns the current member list, so this assignment only
			// works after radiobutton1's own group has been set. A button that joins an existing
			// group starts inactive, leaving radiobutton1 as the active language choice after
			// construction.
			this.radiobutton2.Group = this.radiobutton1.Group;
			this.alignment34.Add(this.radiobutton2);
			this.hbox17.Add(this.alignment34);
			global::Gtk.Box.BoxChild w29 = ((global::Gtk.Box.BoxChild)(this.hbox17[this.alignment34]));
			w29.Position = 1;
			// Container child hbox17.Gtk.Box+BoxChild
			this.alignment26 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment26.Name = "alignment26";
			this.hbox17.Add(this.alignment26);
			global::Gtk.Box.BoxChild w30 = ((global::Gtk.Box.BoxChild)(this.hbox17[this.alignment26]));
			w30.Position = 2;
			this.vbox28.Add(this.hbox17);
			global::Gtk.Box.BoxChild w31 = ((global::Gtk.Box.BoxChild)(this.vbox28[this.hbox17]));
			// Position 2 places the second row between the first and second option names,
			// continuing the button-then-name pattern.
			w31.Position = 2;
			w31.Expand = false;
			w31.Fill = false;
			// Container child vbox28.Gtk.Box+BoxChild
			this.lblFrench = new global::Gtk.Label();
			this.lblFrench.Name = "lblFrench";
			this.lblFrench.LabelProp = global::Mono.Unix.Catalog.GetString("French");
			this.vbox28.Add(this.lblFrench);
			global::Gtk.Box.BoxChild w32 = ((global::Gtk.Box.BoxChild)(this.vbox28[this.lblFrench]));
			w32.Position = 3;
			w32.Expand = false;
			w32.Fill = false;
			// Container child vbox28.Gtk.Box+BoxChild
			this.hbox19 = new global::Gtk.HBox();
			this.hbox19.Name = "hbox19";
			this.hbox19.Homogeneous = true;
			this.hbox19.Spacing = 25;
			// Container child hbox19.Gtk.Box+BoxChild
			this.alignment30 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment30.Name = "alignment30";
			this.hbox19.Add(this.alignment30);
			global::Gtk.Box.BoxChild w33 = ((global::Gtk.Box.BoxChild)(this.hbox19[this.alignment30]));
			w33.Position = 0;
			// Container child hbox19.Gtk.Box+BoxChild
			this.alignment35 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment35.Name = "alignment35";
			this.alignment35.LeftPadding = ((uint)(20));
			// Container child alignment35.Gtk.Container+ContainerChild
			this.radiobutton3 = new global::Gtk.RadioButton("");
			this.radiobutton3.CanFocus = true;
			this.radiobutton3.Name = "radiobutton3";
			this.radiobutton3.DrawIndicator = true;
			this.radiobutton3.UseUnderline = true;
			this.radiobutton3.FocusOnClick = false;
			// Third member of the language group. Of radiobutton1, radiobutton2 and radiobutton3,
			// exactly one is active at any time, and selecting one deactivates whichever was
			// active before.
			this.radiobutton3.Group = this.radiobutton1.Group;
			this.alignment35.Add(this.radiobutton3);
			this.hbox19.Add(this.alignment35);
			global::Gtk.Box.BoxChild w35 = ((global::Gtk.Box.BoxChild)(this.hbox19[this.alignment35]));
			w35.Position = 1;
			// Container child hbox19.Gtk.Box+BoxChild
			this.alignment31 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment31.Name = "alignment31";
			this.hbox19.Add(this.alignment31);
			global::Gtk.Box.BoxChild w36 = ((global::Gtk.Box.BoxChild)(this.hbox19[this.alignment31]));
			w36.Position = 2;
			this.vbox28.Add(this.hbox19);
			global::Gtk.Box.BoxChild w37 = ((global::Gtk.Box.BoxChild)(this.vbox28[this.hbox19]));
			// Position 4 is the last radio row of the language column. Position 5 holds its option
			// name, so this column fills all six rows with real options.
			w37.Position = 4;
			w37.Expand = false;
			w37.Fill = false;
			// Container child vbox28.Gtk.Box+BoxChild
			this.lblSpanish = new global::Gtk.Label();
			this.lblSpanish.Name = "lblSpanish";
			this.lblSpanish.LabelProp = global::Mono.Unix.Catalog.GetString("Spanish");
			this.vbox28.Add(this.lblSpanish);
			global::Gtk.Box.BoxChild w38 = ((global::Gtk.Box.BoxChild)(this.vbox28[this.lblSpanish]));
			w38.Position = 5;
			w38.Expand = false;
			w38.Fill = false;
			this.vboxLanguage.Add(this.vbox28);
			global::Gtk.Box.BoxChild w39 = ((global::Gtk.Box.BoxChild)(this.vboxLanguage[this.vbox28]));
			// vbox28 keeps the default expand and fill in vboxLanguage, so it takes whatever
			// height the column has beyond its heading.
			w39.Position = 1;
			this.hbox8.Add(this.vboxLanguage);
			global::Gtk.Box.BoxChild w40 = ((global::Gtk.Box.BoxChild)(this.hbox8[this.vboxLanguage]));
			// Columns go into hbox8 without expand or fill. Because hbox8 is homogeneous, each
			// column still gets an equal slice of width; Fill false then draws the column at its
			// requested width, centered inside that slice, instead of stretching it.
			w40.Position = 0;
			w40.Expand = false;
			w40.Fill = false;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxAutostart = new global::Gtk.VBox();
			this.vboxAutostart.Name = "vboxAutostart";
			// The autostart column has the same heading-over-options shape as the language column,
			// but with only two selectable options.
			this.vboxAutostart.Spacing = 6;
			// Container child vboxAutostart.Gtk.Box+BoxChild
			this.lblAutostart = new global::Gtk.Label();
			this.lblAutostart.Name = "lblAutostart";
			this.lblAutostart.Ypad = 4;
			this.lblAutostart.LabelProp = global::Mono.Unix.Catalog.GetString("Autostart");
			this.vboxAutostart.Add(this.lblAutostart);
			global::Gtk.Box.BoxChild w41 = ((global::Gtk.Box.BoxChild)(this.vboxAutostart[this.lblAutostart]));
			w41.Position = 0;
			w41.Expand = false;
			w41.Fill = false;
			// Container child vboxAutostart.Gtk.Box+BoxChild
			this.vbox29 = new global::Gtk.VBox();
			// vbox29 repeats the six-row pattern: radio rows at 0, 2 and 4 and labels at 1, 3 and
			// 5. The third row and its label have no option behind them.
			this.vbox29.Name = "vbox29";
			// Container child vbox29.Gtk.Box+BoxChild
			this.hbox20 = new global::Gtk.HBox();
			this.hbox20.Name = "hbox20";
			this.hbox20.Homogeneous = true;
			this.hbox20.Spacing = 25;
			// Container child hbox20.Gtk.Box+BoxChild
			this.alignment32 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment32.Name = "alignment32";
			this.hbox20.Add(this.alignment32);
			global::Gtk.Box.BoxChild w42 = ((global::Gtk.Box.BoxChild)(this.hbox20[this.alignment32]));
			w42.Position = 0;
			// Container child hbox20.Gtk.Box+BoxChild
			this.alignment36 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment36.Name = "alignment36";
			// Same 20 px left padding as the language column, so the buttons in every column sit
			// at the same offset inside their cells.
			this.alignment36.LeftPadding = ((uint)(20));
			// Container child alignment36.Gtk.Container+ContainerChild
			this.radiobutton4 = new global::Gtk.RadioButton("");
			this.radiobutton4.CanFocus = true;
			this.radiobutton4.Name = "radiobutton4";
			this.radiobutton4.DrawIndicator = true;
			this.radiobutton4.UseUnderline = true;
			this.radiobutton4.FocusOnClick = false;
			// A second empty list starts a separate group, so choosing an autostart option never
			// changes the language buttons, and radiobutton4 begins as the active member of this
			// group.
			this.radiobutton4.Group = new GLib.SList(global::System.IntPtr.Zero);
			this.alignment36.Add(this.radiobutton4);
			this.hbox20.Add(this.alignment36);
			global::Gtk.Box.BoxChild w44 = ((global::Gtk.Box.BoxChild)(this.hbox20[this.alignment36]));
			w44.Position = 1;
			// Container child hbox20.Gtk.Box+BoxChild
			this.alignment37 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment37.Name = "alignment37";
			this.hbox20.Add(this.alignment37);
			global::Gtk.Box.BoxChild w45 = ((global::Gtk.Box.BoxChild)(this.hbox20[this.alignment37]));
			w45.Position = 2;
			this.vbox29.Add(this.hbox20);
			global::Gtk.Box.BoxChild w46 = ((global::Gtk.Box.BoxChild)(this.vbox29[this.hbox20]));
			w46.Position = 0;
			w46.Expand = false;
			w46.Fill = false;
			// Container child vbox29.Gtk.Box+BoxChild
			this.lblOn = new global::Gtk.Label();
			this.lblOn.Name = "lblOn";
			// Xalign 0.53 places the label's text slightly right of center within its row. For a
			// 100 px row holding 40 px of text, the text starts at 0.53 × (100 − 40) ≈ 32 px
			// instead of 30.
			this.lblOn.Xalign = 0.53F;
			this.lblOn.LabelProp = global::Mono.Unix.Catalog.GetString("On");
			this.vbox29.Add(this.lblOn);
			global::Gtk.Box.BoxChild w47 = ((global::Gtk.Box.BoxChild)(this.vbox29[this.lblOn]));
			w47.Position = 1;
			w47.Expand = false;
			w47.Fill = false;
			// Container child vbox29.Gtk.Box+BoxChild
			this.hbox22 = new global::Gtk.HBox();
			this.hbox22.Name = "hbox22";
			this.hbox22.Homogeneous = true;
			this.hbox22.Spacing = 25;
			// Container child hbox22.Gtk.Box+BoxChild
			this.alignment38 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment38.Name = "alignment38";
			this.hbox22.Add(this.alignment38);
			global::Gtk.Box.BoxChild w48 = ((global::Gtk.Box.BoxChild)(this.hbox22[this.alignment38]));
			w48.Position = 0;
			// Container child hbox22.Gtk.Box+BoxChild
			this.alignment39 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment39.Name = "alignment39";
			this.alignment39.LeftPadding = ((uint)(20));
			// Container child alignment39.Gtk.Container+ContainerChild
			this.radiobutton5 = new global::Gtk.RadioButton("");
			this.radiobutton5.CanFocus = true;
			this.radiobutton5.Name = "radiobutton5";
			this.radiobutton5.DrawIndicator = true;
			this.radiobutton5.UseUnderline = true;
			this.radiobutton5.FocusOnClick = false;
			// radiobutton5 joins radiobutton4's group, which makes On and Off mutually exclusive
			// while radiobutton4 remains the initially active one.
			this.radiobutton5.Group = this.radiobutton4.Group;
			this.alignment39.Add(this.radiobutton5);
			this.hbox22.Add(this.alignment39);
			global::Gtk.Box.BoxChild w50 = ((global::Gtk.Box.BoxChild)(this.hbox22[this.alignment39]));
			w50.Position = 1;
			// Container child hbox22.Gtk.Box+BoxChild
			this.alignment40 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment40.Name = "alignment40";
			this.hbox22.Add(this.alignment40);
			global::Gtk.Box.BoxChild w51 = ((global::Gtk.Box.BoxChild)(this.hbox22[this.alignment40]));
			w51.Position = 2;
			this.vbox29.Add(this.hbox22);
			global::Gtk.Box.BoxChild w52 = ((global::Gtk.Box.BoxChild)(this.vbox29[this.hbox22]));
			w52.Position = 2;
			w52.Expand = false;
			w52.Fill = false;
			// Container child vbox29.Gtk.Box+BoxChild
			this.lblOff = new global::Gtk.Label();
			this.lblOff.Name = "lblOff";
			this.lblOff.Xalign = 0.53F;
			this.lblOff.LabelProp = global::Mono.Unix.Catalog.GetString("Off");
			this.vbox29.Add(this.lblOff);
			global::Gtk.Box.BoxChild w53 = ((global::Gtk.Box.BoxChild)(this.vbox29[this.lblOff]));
			w53.Position = 3;
			w53.Expand = false;
			w53.Fill = false;
			// Container child vbox29.Gtk.Box+BoxChild
			this.hbox23 = new global::Gtk.HBox();
			this.hbox23.Name = "hbox23";
			this.hbox23.Homogeneous = true;
			this.hbox23.Spacing = 25;
			// Container child hbox23.Gtk.Box+BoxChild
			this.alignment41 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment41.Name = "alignment41";
			this.hbox23.Add(this.alignment41);
			global::Gtk.Box.BoxChild w54 = ((global::Gtk.Box.BoxChild)(this.hbox23[this.alignment41]));
			w54.Position = 0;
			// Container child hbox23.Gtk.Box+BoxChild
			this.alignment42 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment42.Name = "alignment42";
			// Even with no child, LeftPadding 20 makes this alignment request 20 px of width, so
			// the empty third row keeps the same cell sizes as the rows above it.
			this.alignment42.LeftPadding = ((uint)(20));
			this.hbox23.Add(this.alignment42);
			global::Gtk.Box.BoxChild w55 = ((global::Gtk.Box.BoxChild)(this.hbox23[this.alignment42]));
			w55.Position = 1;
			// Container child hbox23.Gtk.Box+BoxChild
			this.alignment43 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment43.Name = "alignment43";
			this.hbox23.Add(this.alignment43);
			global::Gtk.Box.BoxChild w56 = ((global::Gtk.Box.BoxChild)(this.hbox23[this.alignment43]));
			w56.Position = 2;
			this.vbox29.Add(this.hbox23);
			global::Gtk.Box.BoxChild w57 = ((global::Gtk.Box.BoxChild)(this.vbox29[this.hbox23]));
			// Unlike the other rows, hbox23 keeps the default expand and fill, so this empty row
			// absorbs any extra height vbox29 receives, and the rows above it keep their natural
			// height.
			w57.Position = 4;
			// Container child vbox29.Gtk.Box+BoxChild
			this.lblSpace3 = new global::Gtk.Label();
			this.lblSpace3.Name = "lblSpace3";
			// The empty label at position 5 fills the last slot of the six-row pattern, giving
			// this column the same child layout as the three-option language column.
			this.vbox29.Add(this.lblSpace3);
			global::Gtk.Box.BoxChild w58 = ((global::Gtk.Box.BoxChild)(this.vbox29[this.lblSpace3]));
			w58.Position = 5;
			w58.Expand = false;
			w58.Fill = false;
			this.vboxAutostart.Add(this.vbox29);
			global::Gtk.Box.BoxChild w59 = ((global::Gtk.Box.BoxChild)(this.vboxAutostart[this.vbox29]));
			// vbox29 keeps the default expand and fill inside vboxAutostart, as vbox28 does in the
			// language column.
			w59.Position = 1;
			this.hbox8.Add(this.vboxAutostart);
			global::Gtk.Box.BoxChild w60 = ((global::Gtk.Box.BoxChild)(this.hbox8[this.vboxAutostart]));
			// Position 1 in hbox8 makes this the second column from the left among the
			// start-packed columns.
			w60.Position = 1;
			w60.Expand = false;
			w60.Fill = false;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxSharePOIRatings = new global::Gtk.VBox();
			this.vboxSharePOIRatings.Name = "vboxSharePOIRatings";
			// This column repeats the two-option layout of the autostart column, with its own pair
			// of radio buttons under two option labels.
			this.vboxSharePOIRatings.Spacing = 6;
			// Container child vboxSharePOIRatings.Gtk.Box+BoxChild
			this.lblSharePOIRatings = new global::Gtk.Label();
			this.lblSharePOIRatings.Name = "lblSharePOIRatings";
			this.lblSharePOIRatings.Ypad = 4;
			this.lblSharePOIRatings.LabelProp = global::Mono.Unix.Catalog.GetString("Share POI Ratings");
			this.vboxSharePOIRatings.Add(this.lblSharePOIRatings);
			global::Gtk.Box.BoxChild w61 = ((global::Gtk.Box.BoxChild)(this.vboxSharePOIRatings[this.lblSharePOIRatings]));
			w61.Position = 0;
			w61.Expand = false;
			w61.Fill = false;
			// Container child vboxSharePOIRatings.Gtk.Box+BoxChild
			this.vbox31 = new global::Gtk.VBox();
			this.vbox31.Name = "vbox31";
			// Container child vbox31.Gtk.Box+BoxChild
			this.hbox26 = new global::Gtk.HBox();
			this.hbox26.Name = "hbox26";
			this.hbox26.Homogeneous = true;
			this.hbox26.Spacing = 25;
			// Container child hbox26.Gtk.Box+BoxChild
			this.alignment53 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment53.Name = "alignment53";
			this.hbox26.Add(this.alignment53);
			global::Gtk.Box.BoxChild w62 = ((global::Gtk.Box.BoxChild)(this.hbox26[this.alignment53]));
			w62.Position = 0;
			// Container child hbox26.Gtk.Box+BoxChild
			this.alignment54 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment54.Name = "alignment54";
			this.alignment54.LeftPadding = ((uint)(20));
			// Container child alignment54.Gtk.Container+ContainerChild
			this.radiobutton6 = new global::Gtk.RadioButton("");
			this.radiobutton6.CanFocus = true;
			this.radiobutton6.Name = "radiobutton6";
			this.radiobutton6.DrawIndicator = true;
			this.radiobutton6.UseUnderline = true;
			this.radiobutton6.FocusOnClick = false;
			// Another empty list starts a third independent group, so radiobutton6 and
			// radiobutton7 switch only between themselves, and radiobutton6 begins active.
			this.radiobutton6.Group = new GLib.SList(global::System.IntPtr.Zero);
			this.alignment54.Add(this.radiobutton6);
			this.hbox26.Add(this.alignment54);
			global::Gtk.Box.BoxChild w64 = ((global::Gtk.Box.BoxChild)(this.hbox26[this.alignment54]));
			w64.Position = 1;
			// Container child hbox26.Gtk.Box+BoxChild
			this.alignment55 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment55.Name = "alignment55";
			this.hbox26.Add(this.alignment55);
			global::Gtk.Box.BoxChild w65 = ((global::Gtk.Box.BoxChild)(this.hbox26[this.alignment55]));
			w65.Position = 2;
			this.vbox31.Add(this.hbox26);
			global::Gtk.Box.BoxChild w66 = ((global::Gtk.Box.BoxChild)(this.vbox31[this.hbox26]));
			w66.Position = 0;
			w66.Expand = false;
			w66.Fill = false;
			// Container child vbox31.Gtk.Box+BoxChild
			this.lblYes = new global::Gtk.Label();
			this.lblYes.Name = "lblYes";
			this.lblYes.Xalign = 0.53F;
			this.lblYes.LabelProp = global::Mono.Unix.Catalog.GetString("Yes");
			this.vbox31.Add(this.lblYes);
			global::Gtk.Box.BoxChild w67 = ((global::Gtk.Box.BoxChild)(this.vbox31[this.lblYes]));
			w67.Position = 1;
			w67.Expand = false;
			w67.Fill = false;
			// Container child vbox31.Gtk.Box+BoxChild
			this.hbox27 = new global::Gtk.HBox();
			this.hbox27.Name = "hbox27";
			this.hbox27.Homogeneous = true;
			this.hbox27.Spacing = 25;
			// Container child hbox27.Gtk.Box+BoxChild
			this.alignment56 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment56.Name = "alignment56";
			this.hbox27.Add(this.alignment56);
			global::Gtk.Box.BoxChild w68 = ((global::Gtk.Box.BoxChild)(this.hbox27[this.alignment56]));
			w68.Position = 0;
			// Container child hbox27.Gtk.Box+BoxChild
			this.alignment57 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment57.Name = "alignment57";
			this.alignment57.LeftPadding = ((uint)(20));
			// Container child alignment57.Gtk.Container+ContainerChild
			this.radiobutton7 = new global::Gtk.RadioButton("");
			this.radiobutton7.CanFocus = true;
			this.radiobutton7.Name = "radiobutton7";
			this.radiobutton7.DrawIndicator = true;
			this.radiobutton7.UseUnderline = true;
			this.radiobutton7.FocusOnClick = false;
			// radiobutton7 joins radiobutton6's group; because it joins an existing group, it
			// starts inactive.
			this.radiobutton7.Group = this.radiobutton6.Group;
			this.alignment57.Add(this.radiobutton7);
			this.hbox27.Add(this.alignment57);
			global::Gtk.Box.BoxChild w70 = ((global::Gtk.Box.BoxChild)(this.hbox27[this.alignment57]));
			w70.Position = 1;
			// Container child hbox27.Gtk.Box+BoxChild
			this.alignment58 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment58.Name = "alignment58";
			this.hbox27.Add(this.alignment58);
			global::Gtk.Box.BoxChild w71 = ((global::Gtk.Box.BoxChild)(this.hbox27[this.alignment58]));
			w71.Position = 2;
			this.vbox31.Add(this.hbox27);
			global::Gtk.Box.BoxChild w72 = ((global::Gtk.Box.BoxChild)(this.vbox31[this.hbox27]));
			w72.Position = 2;
			w72.Expand = false;
			w72.Fill = false;
			// Container child vbox31.Gtk.Box+BoxChild
			this.lblNo = new global::Gtk.Label();
			this.lblNo.Name = "lblNo";
			this.lblNo.Xalign = 0.53F;
			this.lblNo.LabelProp = global::Mono.Unix.Catalog.GetString("No");
			this.vbox31.Add(this.lblNo);
			global::Gtk.Box.BoxChild w73 = ((global::Gtk.Box.BoxChild)(this.vbox31[this.lblNo]));
			w73.Position = 3;
			w73.Expand = false;
			w73.Fill = false;
			// Container child vbox31.Gtk.Box+BoxChild
			this.hbox28 = new global::Gtk.HBox();
			this.hbox28.Name = "hbox28";
			this.hbox28.Homogeneous = true;
			this.hbox28.Spacing = 25;
			// Container child hbox28.Gtk.Box+BoxChild
			this.alignment59 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment59.Name = "alignment59";
			this.hbox28.Add(this.alignment59);
			global::Gtk.Box.BoxChild w74 = ((global::Gtk.Box.BoxChild)(this.hbox28[this.alignment59]));
			w74.Position = 0;
			// Container child hbox28.Gtk.Box+BoxChild
			this.alignment60 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment60.Name = "alignment60";
			this.alignment60.LeftPadding = ((uint)(20));
			this.hbox28.Add(this.alignment60);
			global::Gtk.Box.BoxChild w75 = ((global::Gtk.Box.BoxChild)(this.hbox28[this.alignment60]));
			w75.Position = 1;
			// Container child hbox28.Gtk.Box+BoxChild
			this.alignment61 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment61.Name = "alignment61";
			this.hbox28.Add(this.alignment61);
			global::Gtk.Box.BoxChild w76 = ((global::Gtk.Box.BoxChild)(this.hbox28[this.alignment61]));
			w76.Position = 2;
			this.vbox31.Add(this.hbox28);
			global::Gtk.Box.BoxChild w77 = ((global::Gtk.Box.BoxChild)(this.vbox31[this.hbox28]));
			// hbox28 keeps the default expand and fill like hbox23, so in this column too the
			// empty third row takes the extra height.
			w77.Position = 4;
			// Container child vbox31.Gtk.Box+BoxChild
			this.lblSpace4 = new global::Gtk.Label();
			this.lblSpace4.Name = "lblSpace4";
			this.vbox31.Add(this.lblSpace4);
			global::Gtk.Box.BoxChild w78 = ((global::Gtk.Box.BoxChild)(this.vbox31[this.lblSpace4]));
			w78.Position = 5;
			w78.Expand = false;
			w78.Fill = false;
			this.vboxSharePOIRatings.Add(this.vbox31);
			global::Gtk.Box.BoxChild w79 = ((global::Gtk.Box.BoxChild)(this.vboxSharePOIRatings[this.vbox31]));
			w79.Position = 1;
			this.hbox8.Add(this.vboxSharePOIRatings);
			global::Gtk.Box.BoxChild w80 = ((global::Gtk.Box.BoxChild)(this.hbox8[this.vboxSharePOIRatings]));
			// Position 2 in hbox8 places this column third from the left.
			w80.Position = 2;
			w80.Expand = false;
			w80.Fill = false;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxSurvey = new global::Gtk.VBox();
			this.vboxSurvey.Name = "vboxSurvey";
			// A fourth two-option column, built exactly like the previous two but with its own
			// radio group and separate option labels.
			this.vboxSurvey.Spacing = 6;
			// Container child vboxSurvey.Gtk.Box+BoxChild
			this.lblSurvey = new global::Gtk.Label();
			this.lblSurvey.Name = "lblSurvey";
			this.lblSurvey.Ypad = 4;
			this.lblSurvey.LabelProp = global::Mono.Unix.Catalog.GetString("Share POI Ratings");
			this.vboxSurvey.Add(this.lblSurvey);
			global::Gtk.Box.BoxChild w81 = ((global::Gtk.Box.BoxChild)(this.vboxSurvey[this.lblSurvey]));
			w81.Position = 0;
			w81.Expand = false;
			w81.Fill = false;
			// Container child vboxSurvey.Gtk.Box+BoxChild
			this.vbox40 = new global::Gtk.VBox();
			this.vbox40.Name = "vbox40";
			// Container child vbox40.Gtk.Box+BoxChild
			this.hbox39 = new global::Gtk.HBox();
			this.hbox39.Name = "hbox39";
			this.hbox39.Homogeneous = true;
			this.hbox39.Spacing = 25;
			// Container child hbox39.Gtk.Box+BoxChild
			this.alignment82 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment82.Name = "alignment82";
			this.hbox39.Add(this.alignment82);
			global::Gtk.Box.BoxChild w82 = ((global::Gtk.Box.BoxChild)(this.hbox39[this.alignment82]));
			w82.Position = 0;
			// Container child hbox39.Gtk.Box+BoxChild
			this.alignment83 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment83.Name = "alignment83";
			this.alignment83.LeftPadding = ((uint)(20));
			// Container child alignment83.Gtk.Container+ContainerChild
			this.radiobutton10 = new global::Gtk.RadioButton("");
			this.radiobutton10.CanFocus = true;
			this.radiobutton10.Name = "radiobutton10";
			this.radiobutton10.DrawIndicator = true;
			this.radiobutton10.UseUnderline = true;
			this.radiobutton10.FocusOnClick = false;
			// A fourth empty list starts the group for radiobutton10 and radiobutton11,
			// independent of every other group in the panel.
			this.radiobutton10.Group = new GLib.SList(global::System.IntPtr.Zero);
			this.alignment83.Add(this.radiobutton10);
			this.hbox39.Add(this.alignment83);
			global::Gtk.Box.BoxChild w84 = ((global::Gtk.Box.BoxChild)(this.hbox39[this.alignment83]));
			w84.Position = 1;
			// Container child hbox39.Gtk.Box+BoxChild
			this.alignment84 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment84.Name = "alignment84";
			this.hbox39.Add(this.alignment84);
			global::Gtk.Box.BoxChild w85 = ((global::Gtk.Box.BoxChild)(this.hbox39[this.alignment84]));
			w85.Position = 2;
			this.vbox40.Add(this.hbox39);
			global::Gtk.Box.BoxChild w86 = ((global::Gtk.Box.BoxChild)(this.vbox40[this.hbox39]));
			w86.Position = 0;
			w86.Expand = false;
			w86.Fill = false;
			// Container child vbox40.Gtk.Box+BoxChild
			this.lblSurveyOn = new global::Gtk.Label();
			this.lblSurveyOn.Name = "lblSurveyOn";
			this.lblSurveyOn.Xalign = 0.53F;
			this.lblSurveyOn.LabelProp = global::Mono.Unix.Catalog.GetString("On");
			this.vbox40.Add(this.lblSurveyOn);
			global::Gtk.Box.BoxChild w87 = ((global::Gtk.Box.BoxChild)(this.vbox40[this.lblSurveyOn]));
			w87.Position = 1;
			w87.Expand = false;
			w87.Fill = false;
			// Container child vbox40.Gtk.Box+BoxChild
			this.hbox40 = new global::Gtk.HBox();
			this.hbox40.Name = "hbox40";
			this.hbox40.Homogeneous = true;
			this.hbox40.Spacing = 25;
			// Container child hbox40.Gtk.Box+BoxChild
			this.alignment85 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment85.Name = "alignment85";
			this.hbox40.Add(this.alignment85);
			global::Gtk.Box.BoxChild w88 = ((global::Gtk.Box.BoxChild)(this.hbox40[this.alignment85]));
			w88.Position = 0;
			// Container child hbox40.Gtk.Box+BoxChild
			this.alignment86 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment86.Name = "alignment86";
			this.alignment86.LeftPadding = ((uint)(20));
			// Container child alignment86.Gtk.Container+ContainerChild
			this.radiobutton11 = new global::Gtk.RadioButton("");
			this.radiobutton11.CanFocus = true;
			this.radiobutton11.Name = "radiobutton11";
			this.radiobutton11.DrawIndicator = true;
			this.radiobutton11.UseUnderline = true;
			this.radiobutton11.FocusOnClick = false;
			// radiobutton11 joins radiobutton10's group and starts inactive.
			this.radiobutton11.Group = this.radiobutton10.Group;
			this.alignment86.Add(this.radiobutton11);
			this.hbox40.Add(this.alignment86);
			global::Gtk.Box.BoxChild w90 = ((global::Gtk.Box.BoxChild)(this.hbox40[this.alignment86]));
			w90.Position = 1;
			// Container child hbox40.Gtk.Box+BoxChild
			this.alignment87 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment87.Name = "alignment87";
			this.hbox40.Add(this.alignment87);
			global::Gtk.Box.BoxChild w91 = ((global::Gtk.Box.BoxChild)(this.hbox40[this.alignment87]));
			w91.Position = 2;
			this.vbox40.Add(this.hbox40);
			global::Gtk.Box.BoxChild w92 = ((global::Gtk.Box.BoxChild)(this.vbox40[this.hbox40]));
			w92.Position = 2;
			w92.Expand = false;
			w92.Fill = false;
			// Container child vbox40.Gtk.Box+BoxChild
			this.lblSurveyOff = new global::Gtk.Label();
			this.lblSurveyOff.Name = "lblSurveyOff";
			this.lblSurveyOff.Xalign = 0.53F;
			this.lblSurveyOff.LabelProp = global::Mono.Unix.Catalog.GetString("Off");
			this.vbox40.Add(this.lblSurveyOff);
			global::Gtk.Box.BoxChild w93 = ((global::Gtk.Box.BoxChild)(this.vbox40[this.lblSurveyOff]));
			w93.Position = 3;
			w93.Expand = false;
			w93.Fill = false;
			// Container child vbox40.Gtk.Box+BoxChild
			this.hbox41 = new global::Gtk.HBox();
			this.hbox41.Name = "hbox41";
			this.hbox41.Homogeneous = true;
			this.hbox41.Spacing = 25;
			// Container child hbox41.Gtk.Box+BoxChild
			this.alignment88 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment88.Name = "alignment88";
			this.hbox41.Add(this.alignment88);
			global::Gtk.Box.BoxChild w94 = ((global::Gtk.Box.BoxChild)(this.hbox41[this.alignment88]));
			w94.Position = 0;
			// Container child hbox41.Gtk.Box+BoxChild
			this.alignment89 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment89.Name = "alignment89";
			this.alignment89.LeftPadding = ((uint)(20));
			this.hbox41.Add(this.alignment89);
			global::Gtk.Box.BoxChild w95 = ((global::Gtk.Box.BoxChild)(this.hbox41[this.alignment89]));
			w95.Position = 1;
			// Container child hbox41.Gtk.Box+BoxChild
			this.alignment90 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment90.Name = "alignment90";
			this.hbox41.Add(this.alignment90);
			global::Gtk.Box.BoxChild w96 = ((global::Gtk.Box.BoxChild)(this.hbox41[this.alignment90]));
			w96.Position = 2;
			this.vbox40.Add(this.hbox41);
			global::Gtk.Box.BoxChild w97 = ((global::Gtk.Box.BoxChild)(this.vbox40[this.hbox41]));
			w97.Position = 4;
			// Container child vbox40.Gtk.Box+BoxChild
			this.lblSpace6 = new global::Gtk.Label();
			this.lblSpace6.Name = "lblSpace6";
			this.vbox40.Add(this.lblSpace6);
			global::Gtk.Box.BoxChild w98 = ((global::Gtk.Box.BoxChild)(this.vbox40[this.lblSpace6]));
			w98.Position = 5;
			w98.Expand = false;
			w98.Fill = false;
			this.vboxSurvey.Add(this.vbox40);
			global::Gtk.Box.BoxChild w99 = ((global::Gtk.Box.BoxChild)(this.vboxSurvey[this.vbox40]));
			w99.Position = 1;
			this.hbox8.Add(this.vboxSurvey);
			global::Gtk.Box.BoxChild w100 = ((global::Gtk.Box.BoxChild)(this.hbox8[this.vboxSurvey]));
			// Position 3 makes this the last of the four start-packed columns in hbox8.
			w100.Position = 3;
			w100.Expand = false;
			w100.Fill = false;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxReleaseNotes = new global::Gtk.VBox();
			this.vboxReleaseNotes.Name = "vboxReleaseNotes";
			// This column differs from the radio columns: it holds a flat icon button with a
			// caption beneath it and a requirement note below that.
			this.vboxReleaseNotes.Spacing = 6;
			// Container child vboxReleaseNotes.Gtk.Box+BoxChild
			this.vbox21 = new global::Gtk.VBox();
			this.vbox21.Name = "vbox21";
			// vbox21 keeps the button and its caption 2 px apart, closer than the 6 px gap between
			// that pair and the note.
			this.vbox21.Spacing = 2;
			// Container child vbox21.Gtk.Box+BoxChild
			this.btnReleaseNotes = new global::Gtk.Button();
			this.btnReleaseNotes.CanFocus = true;
			this.btnReleaseNotes.Name = "btnReleaseNotes";
			this.btnReleaseNotes.UseUnderline = true;
			// ReliefStyle.None draws the button without its usual raised frame while idle, so only
			// its content shows.
			this.btnReleaseNotes.Relief = global::Gtk.ReliefStyle.None;
			// Scale factors of 0 stop the alignment from stretching its content, so the image and
			// label stay at their natural size, centered in the button.
			global::Gtk.Alignment w101 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w102 = new global::Gtk.HBox();
			w102.Spacing = 2;
			// The image and label are created empty and kept only in locals. Anything that later
			// fills them has to reach them through the button's child (the alignment), then its
			// HBox, then the HBox's children in order: image first, label second.
			global::Gtk.Image w103 = new global::Gtk.Image();
			w102.Add(w103);
			global::Gtk.Label w105 = new global::Gtk.Label();
			w102.Add(w105);
			w101.Add(w102);
			this.btnReleaseNotes.Add(w101);
			this.vbox21.Add(this.btnReleaseNotes);
			global::Gtk.Box.BoxChild w110 = ((global::Gtk.Box.BoxChild)(this.vbox21[this.btnReleaseNotes]));
			w110.Position = 0;
			w110.Expand = false;
			w110.Fill = false;
			// Container child vbox21.Gtk.Box+BoxChild
			this.lblReleaseNotes = new global::Gtk.Label();
			this.lblReleaseNotes.Name = "lblReleaseNotes";
			this.lblReleaseNotes.LabelProp = global::Mono.Unix.Catalog.GetString("Release Notes");
			this.vbox21.Add(this.lblReleaseNotes);
			global::Gtk.Box.BoxChild w111 = ((global::Gtk.Box.BoxChild)(this.vbox21[this.lblReleaseNotes]));
			w111.Position = 1;
			w111.Expand = false;
			w111.Fill = false;
			this.vboxReleaseNotes.Add(this.vbox21);
			global::Gtk.Box.BoxChild w112 = ((global::Gtk.Box.BoxChild)(this.vboxReleaseNotes[this.vbox21]));
			w112.Position = 0;
			w112.Expand = false;
			w112.Fill = false;
			// Container child vboxReleaseNotes.Gtk.Box+BoxChild
			this.lblVRNReq = new global::Gtk.Label();
			this.lblVRNReq.Name = "lblVRNReq";
			this.lblVRNReq.LabelProp = global::Mono.Unix.Catalog.GetString("Both internet and device must be connected");
			this.vboxReleaseNotes.Add(this.lblVRNReq);
			global::Gtk.Box.BoxChild w113 = ((global::Gtk.Box.BoxChild)(this.vboxReleaseNotes[this.lblVRNReq]));
			// The note follows vbox21 in the column and is packed without expand or fill, so it
			// sits directly under the caption at its natural height.
			w113.Position = 2;
			w113.Expand = false;
			w113.Fill = false;
			this.hbox8.Add(this.vboxReleaseNotes);
			global::Gtk.Box.BoxChild w114 = ((global::Gtk.Box.BoxChild)(this.hbox8[this.vboxReleaseNotes]));
			// PackType.End packs this column from the right edge of hbox8. Among end-packed
			// children the one earlier in the child list is placed furthest right, so
			// vboxReleaseNotes is rightmost and vboxDefaultHomeScreen, packed after it, sits to
			// its left. Since hbox8 is homogeneous, both still get the same width as the other
			// columns.
			w114.PackType = global::Gtk.PackType.End;
			w114.Position = 4;
			w114.Expand = false;
			w114.Fill = false;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxDefaultHomeScreen = new global::Gtk.VBox();
			this.vboxDefaultHomeScreen.Name = "vboxDefaultHomeScreen";
			// A fifth radio column with two options, following the same layout as the autostart
			// column.
			this.vboxDefaultHomeScreen.Spacing = 6;
			// Container child vboxDefaultHomeScreen.Gtk.Box+BoxChild
			this.lblDefaultHomeScreen = new global::Gtk.Label();
			this.lblDefaultHomeScreen.Name = "lblDefaultHomeScreen";
			this.lblDefaultHomeScreen.Ypad = 4;
			this.lblDefaultHomeScreen.LabelProp = global::Mono.Unix.Catalog.GetString("Share POI Ratings");
			this.vboxDefaultHomeScreen.Add(this.lblDefaultHomeScreen);
			global::Gtk.Box.BoxChild w115 = ((global::Gtk.Box.BoxChild)(this.vboxDefaultHomeScreen[this.lblDefaultHomeScreen]));
			w115.Position = 0;
			w115.Expand = false;
			w115.Fill = false;
			// Container child vboxDefaultHomeScreen.Gtk.Box+BoxChild
			this.vbox32 = new global::Gtk.VBox();
			this.vbox32.Name = "vbox32";
			// Container child vbox32.Gtk.Box+BoxChild
			this.hbox29 = new global::Gtk.HBox();
			this.hbox29.Name = "hbox29";
			this.hbox29.Homogeneous = true;
			this.hbox29.Spacing = 25;
			// Container child hbox29.Gtk.Box+BoxChild
			this.alignment62 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment62.Name = "alignment62";
			this.hbox29.Add(this.alignment62);
			global::Gtk.Box.BoxChild w116 = ((global::Gtk.Box.BoxChild)(this.hbox29[this.alignment62]));
			w116.Position = 0;
			// Container child hbox29.Gtk.Box+BoxChild
			this.alignment65 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment65.Name = "alignment65";
			this.alignment65.LeftPadding = ((uint)(20));
			// Container child alignment65.Gtk.Container+ContainerChild
			this.radiobutton8 = new global::Gtk.RadioButton("");
			this.radiobutton8.CanFocus = true;
			this.radiobutton8.Name = "radiobutton8";
			this.radiobutton8.DrawIndicator = true;
			this.radiobutton8.UseUnderline = true;
			this.radiobutton8.FocusOnClick = false;
			// A fifth empty list starts the group for radiobutton8 and radiobutton9, so
			// radiobutton8 begins active.
			this.radiobutton8.Group = new GLib.SList(global::System.IntPtr.Zero);
			this.alignment65.Add(this.radiobutton8);
			this.hbox29.Add(this.alignment65);
			global::Gtk.Box.BoxChild w118 = ((global::Gtk.Box.BoxChild)(this.hbox29[this.alignment65]));
			w118.Position = 1;
			// Container child hbox29.Gtk.Box+BoxChild
			this.alignment66 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment66.Name = "alignment66";
			this.hbox29.Add(this.alignment66);
			global::Gtk.Box.BoxChild w119 = ((global::Gtk.Box.BoxChild)(this.hbox29[this.alignment66]));
			w119.Position = 2;
			this.vbox32.Add(this.hbox29);
			global::Gtk.Box.BoxChild w120 = ((global::Gtk.Box.BoxChild)(this.vbox32[this.hbox29]));
			w120.Position = 0;
			w120.Expand = false;
			w120.Fill = false;
			// Container child vbox32.Gtk.Box+BoxChild
			this.lblDockMainMenu = new global::Gtk.Label();
			this.lblDockMainMenu.Name = "lblDockMainMenu";
			this.lblDockMainMenu.Xalign = 0.53F;
			this.lblDockMainMenu.LabelProp = global::Mono.Unix.Catalog.GetString("Yes");
			this.vbox32.Add(this.lblDockMainMenu);
			global::Gtk.Box.BoxChild w121 = ((global::Gtk.Box.BoxChild)(this.vbox32[this.lblDockMainMenu]));
			w121.Position = 1;
			w121.Expand = false;
			w121.Fill = false;
			// Container child vbox32.Gtk.Box+BoxChild
			this.hbox30 = new global::Gtk.HBox();
			this.hbox30.Name = "hbox30";
			this.hbox30.Homogeneous = true;
			this.hbox30.Spacing = 25;
			// Container child hbox30.Gtk.Box+BoxChild
			this.alignment67 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment67.Name = "alignment67";
			this.hbox30.Add(this.alignment67);
			global::Gtk.Box.BoxChild w122 = ((global::Gtk.Box.BoxChild)(this.hbox30[this.alignment67]));
			w122.Position = 0;
			// Container child hbox30.Gtk.Box+BoxChild
			this.alignment68 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment68.Name = "alignment68";
			this.alignment68.LeftPadding = ((uint)(20));
			// Container child alignment68.Gtk.Container+ContainerChild
			this.radiobutton9 = new global::Gtk.RadioButton("");
			this.radiobutton9.CanFocus = true;
			this.radiobutton9.Name = "radiobutton9";
			this.radiobutton9.DrawIndicator = true;
			this.radiobutton9.UseUnderline = true;
			this.radiobutton9.FocusOnClick = false;
			// radiobutton9 joins radiobutton8's group and starts inactive.
			this.radiobutton9.Group = this.radiobutton8.Group;
			this.alignment68.Add(this.radiobutton9);
			this.hbox30.Add(this.alignment68);
			global::Gtk.Box.BoxChild w124 = ((global::Gtk.Box.BoxChild)(this.hbox30[this.alignment68]));
			w124.Position = 1;
			// Container child hbox30.Gtk.Box+BoxChild
			this.alignment69 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment69.Name = "alignment69";
			this.hbox30.Add(this.alignment69);
			global::Gtk.Box.BoxChild w125 = ((global::Gtk.Box.BoxChild)(this.hbox30[this.alignment69]));
			w125.Position = 2;
			this.vbox32.Add(this.hbox30);
			global::Gtk.Box.BoxChild w126 = ((global::Gtk.Box.BoxChild)(this.vbox32[this.hbox30]));
			w126.Position = 2;
			w126.Expand = false;
			w126.Fill = false;
			// Container child vbox32.Gtk.Box+BoxChild
			this.lblRMTruckStop = new global::Gtk.Label();
			this.lblRMTruckStop.Name = "lblRMTruckStop";
			this.lblRMTruckStop.Xalign = 0.53F;
			this.lblRMTruckStop.LabelProp = global::Mono.Unix.Catalog.GetString("RM Truck Stop");
			this.vbox32.Add(this.lblRMTruckStop);
			global::Gtk.Box.BoxChild w127 = ((global::Gtk.Box.BoxChild)(this.vbox32[this.lblRMTruckStop]));
			w127.Position = 3;
			w127.Expand = false;
			w127.Fill = false;
			// Container child vbox32.Gtk.Box+BoxChild
			this.hbox31 = new global::Gtk.HBox();
			this.hbox31.Name = "hbox31";
			this.hbox31.Homogeneous = true;
			this.hbox31.Spacing = 25;
			// Container child hbox31.Gtk.Box+BoxChild
			this.alignment70 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment70.Name = "alignment70";
			this.hbox31.Add(this.alignment70);
			global::Gtk.Box.BoxChild w128 = ((global::Gtk.Box.BoxChild)(this.hbox31[this.alignment70]));
			w128.Position = 0;
			// Container child hbox31.Gtk.Box+BoxChild
			this.alignment71 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment71.Name = "alignment71";
			this.alignment71.LeftPadding = ((uint)(20));
			this.hbox31.Add(this.alignment71);
			global::Gtk.Box.BoxChild w129 = ((global::Gtk.Box.BoxChild)(this.hbox31[this.alignment71]));
			w129.Position = 1;
			// Container child hbox31.Gtk.Box+BoxChild
			this.alignment72 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment72.Name = "alignment72";
			this.hbox31.Add(this.alignment72);
			global::Gtk.Box.BoxChild w130 = ((global::Gtk.Box.BoxChild)(this.hbox31[this.alignment72]));
			w130.Position = 2;
			this.vbox32.Add(this.hbox31);
			global::Gtk.Box.BoxChild w131 = ((global::Gtk.Box.BoxChild)(this.vbox32[this.hbox31]));
			// hbox31 keeps the default expand and fill, so as in the other two-option columns the
			// empty third row absorbs extra height.
			w131.Position = 4;
			// Container child vbox32.Gtk.Box+BoxChild
			this.lblSpace5 = new global::Gtk.Label();
			this.lblSpace5.Name = "lblSpace5";
			this.vbox32.Add(this.lblSpace5);
			global::Gtk.Box.BoxChild w132 = ((global::Gtk.Box.BoxChild)(this.vbox32[this.lblSpace5]));
			w132.Position = 5;
			w132.Expand = false;
			w132.Fill = false;
			this.vboxDefaultHomeScreen.Add(this.vbox32);
			global::Gtk.Box.BoxChild w133 = ((global::Gtk.Box.BoxChild)(this.vboxDefaultHomeScreen[this.vbox32]));
			w133.Position = 1;
			this.hbox8.Add(this.vboxDefaultHomeScreen);
			global::Gtk.Box.BoxChild w134 = ((global::Gtk.Box.BoxChild)(this.hbox8[this.vboxDefaultHomeScreen]));
			// End-packed after vboxReleaseNotes, which places this column immediately to the left
			// of the release-notes column.
			w134.PackType = global::Gtk.PackType.End;
			w134.Position = 5;
			w134.Expand = false;
			w134.Fill = false;
			this.vboxTop.Add(this.hbox8);
			// hbox8 is packed without expand or fill, so the whole settings row keeps its
			// requested height at the top of vboxTop.
			global::Gtk.Box.BoxChild w135 = ((global::Gtk.Box.BoxChild)(this.vboxTop[this.hbox8]));
			w135.Position = 0;
			w135.Expand = false;
			w135.Fill = false;
			this.vboxToolsMain.Add(this.vboxTop);
			// vboxTop also keeps its requested height in vboxToolsMain. vboxBottom, packed later
			// with the default expand, takes the rest of the main page's height.
			global::Gtk.Box.BoxChild w136 = ((global::Gtk.Box.BoxChild)(this.vboxToolsMain[this.vboxTop]));
			w136.Position = 0;
			w136.Expand = false;
			w136.Fill = false;
			// Container child vboxToolsMain.Gtk.Box+BoxChild
			this.vboxBottom = new global::Gtk.VBox();
			this.vboxBottom.Name = "vboxBottom";
			// vboxBottom holds a heading block (label and separator) above hbox18, the row of five
			// tool buttons.
			this.vboxBottom.Spacing = 6;
			// Container child vboxBottom.Gtk.Box+BoxChild
			this.vbox5 = new global::Gtk.VBox();
			this.vbox5.Name = "vbox5";
			this.vbox5.Spacing = 6;
			// Container child vbox5.Gtk.Box+BoxChild
			this.vbox24 = new global::Gtk.VBox();
			this.vbox24.Name = "vbox24";
			// Container child vbox24.Gtk.Box+BoxChild
			this.lblRepair1 = new global::Gtk.Label();
			this.lblRepair1.Name = "lblRepair1";
			this.lblRepair1.LabelProp = global::Mono.Unix.Catalog.GetString("Repair Menu");
			this.vbox24.Add(this.lblRepair1);
			global::Gtk.Box.BoxChild w137 = ((global::Gtk.Box.BoxChild)(this.vbox24[this.lblRepair1]));
			w137.Position = 0;
			w137.Expand = false;
			w137.Fill = false;
			// Container child vbox24.Gtk.Box+BoxChild
			this.hseparator2 = new global::Gtk.HSeparator();
			// HeightRequest 5 reserves 5 px of height for the separator line, and its packing
			// keeps it at exactly that height below the heading.
			this.hseparator2.HeightRequest = 5;
			this.hseparator2.Name = "hseparator2";
			this.vbox24.Add(this.hseparator2);
			global::Gtk.Box.BoxChild w138 = ((global::Gtk.Box.BoxChild)(this.vbox24[this.hseparator2]));
			w138.Position = 1;
			w138.Expand = false;
			w138.Fill = false;
			this.vbox5.Add(this.vbox24);
			global::Gtk.Box.BoxChild w139 = ((global::Gtk.Box.BoxChild)(this.vbox5[this.vbox24]));
			w139.Position = 0;
			w139.Expand = false;
			w139.Fill = false;
			this.vboxBottom.Add(this.vbox5);
			global::Gtk.Box.BoxChild w140 = ((global::Gtk.Box.BoxChild)(this.vboxBottom[this.vbox5]));
			w140.Position = 0;
			w140.Expand = false;
			w140.Fill = false;
			// Container child vboxBottom.Gtk.Box+BoxChild
			this.hbox18 = new global::Gtk.HBox();
			this.hbox18.Name = "hbox18";
			// hbox18 is homogeneous, so its five tool cells share the width equally. If it is 1000
			// px wide, each cell gets 200 px, and because every cell is packed with Fill false,
			// its content is drawn at its requested width, centered in that 200 px.
			this.hbox18.Homogeneous = true;
			// Container child hbox18.Gtk.Box+BoxChild
			this.vboxUnpairHD100Outer = new global::Gtk.VBox();
			this.vboxUnpairHD100Outer.Name = "vboxUnpairHD100Outer";
			// Each tool cell nests four VBoxes: an outer box, a middle box, a box pairing the
			// button group with a requirement note, and a box with 2 px spacing holding the button
			// and its caption.
			this.vboxUnpairHD100Outer.Spacing = 6;
			// Container child vboxUnpairHD100Outer.Gtk.Box+BoxChild
			this.vbox26 = new global::Gtk.VBox();
			this.vbox26.Name = "vbox26";
			this.vbox26.Spacing = 6;
			// Container child vbox26.Gtk.Box+BoxChild
			this.vboxUnpairHD100 = new global::Gtk.VBox();
			this.vboxUnpairHD100.Name = "vboxUnpairHD100";
			this.vboxUnpairHD100.Spacing = 6;
			// Container child vboxUnpairHD100.Gtk.Box+BoxChild
			this.vbox27 = new global::Gtk.VBox();
			this.vbox27.Name = "vbox27";
			this.vbox27.Spacing = 2;
			// Container child vbox27.Gtk.Box+BoxChild
			this.btnUnpairHD100 = new global::Gtk.Button();
			this.btnUnpairHD100.CanFocus = true;
			this.btnUnpairHD100.Name = "btnUnpairHD100";
			this.btnUnpairHD100.UseUnderline = true;
			// Same flat relief and centered, unscaled alignment with an empty image and label as
			// btnReleaseNotes; the same child-chain rule applies to reaching that image and label.
			this.btnUnpairHD100.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w141 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w142 = new global::Gtk.HBox();
			w142.Spacing = 2;
			global::Gtk.Image w143 = new global::Gtk.Image();
			w142.Add(w143);
			global::Gtk.Label w145 = new global::Gtk.Label();
			w142.Add(w145);
			w141.Add(w142);
			this.btnUnpairHD100.Add(w141);
			this.vbox27.Add(this.btnUnpairHD100);
			global::Gtk.Box.BoxChild w150 = ((global::Gtk.Box.BoxChild)(this.vbox27[this.btnUnpairHD100]));
			w150.Position = 0;
			w150.Expand = false;
			w150.Fill = false;
			// Container child vbox27.Gtk.Box+BoxChild
			this.lblUnpairHD100 = new global::Gtk.Label();
			this.lblUnpairHD100.Name = "lblUnpairHD100";
			this.lblUnpairHD100.LabelProp = global::Mono.Unix.Catalog.GetString("Unpair/Pair HD-100");
			this.vbox27.Add(this.lblUnpairHD100);
			global::Gtk.Box.BoxChild w151 = ((global::Gtk.Box.BoxChild)(this.vbox27[this.lblUnpairHD100]));
			w151.Position = 1;
			w151.Expand = false;
			w151.Fill = false;
			this.vboxUnpairHD100.Add(this.vbox27);
			global::Gtk.Box.BoxChild w152 = ((global::Gtk.Box.BoxChild)(this.vboxUnpairHD100[this.vbox27]));
			w152.Position = 0;
			w152.Expand = false;
			w152.Fill = false;
			// Container child vboxUnpairHD100.Gtk.Box+BoxChild
			this.lblUnpairHD100Req = new global::Gtk.Label();
			this.lblUnpairHD100Req.Name = "lblUnpairHD100Req";
			this.lblUnpairHD100Req.LabelProp = global::Mono.Unix.Catalog.GetString("Both internet and device must be connected");
			// The requirement note sits under the button-and-caption pair, separated from it by
			// vboxUnpairHD100's 6 px spacing.
			this.vboxUnpairHD100.Add(this.lblUnpairHD100Req);
			global::Gtk.Box.BoxChild w153 = ((global::Gtk.Box.BoxChild)(this.vboxUnpairHD100[this.lblUnpairHD100Req]));
			w153.Position = 1;
			w153.Expand = false;
			w153.Fill = false;
			this.vbox26.Add(this.vboxUnpairHD100);
			global::Gtk.Box.BoxChild w154 = ((global::Gtk.Box.BoxChild)(this.vbox26[this.vboxUnpairHD100]));
			w154.Position = 0;
			w154.Expand = false;
			w154.Fill = false;
			this.vboxUnpairHD100Outer.Add(this.vbox26);
			global::Gtk.Box.BoxChild w155 = ((global::Gtk.Box.BoxChild)(this.vboxUnpairHD100Outer[this.vbox26]));
			w155.Position = 0;
			w155.Expand = false;
			w155.Fill = false;
			this.hbox18.Add(this.vboxUnpairHD100Outer);
			// First of five cells in hbox18, placed at position 0 on the left.
			global::Gtk.Box.BoxChild w156 = ((global::Gtk.Box.BoxChild)(this.hbox18[this.vboxUnpairHD100Outer]));
			w156.Position = 0;
			w156.Expand = false;
			w156.Fill = false;
			// Container child hbox18.Gtk.Box+BoxChild
			this.vboxBackupUserDataOuter = new global::Gtk.VBox();
			this.vboxBackupUserDataOuter.Name = "vboxBackupUserDataOuter";
			// The backup cell repeats the four-level nesting of the first cell, with its own
			// button, caption and note.
			this.vboxBackupUserDataOuter.Spacing = 6;
			// Container child vboxBackupUserDataOuter.Gtk.Box+BoxChild
			this.vbox12 = new global::Gtk.VBox();
			this.vbox12.Name = "vbox12";
			this.vbox12.Spacing = 6;
			// Container child vbox12.Gtk.Box+BoxChild
			this.vboxBackupUserData = new global::Gtk.VBox();
			this.vboxBackupUserData.Name = "vboxBackupUserData";
			this.vboxBackupUserData.Spacing = 6;
			// Container child vboxBackupUserData.Gtk.Box+BoxChild
			this.vbox15 = new global::Gtk.VBox();
			this.vbox15.Name = "vbox15";
			this.vbox15.Spacing = 2;
			// Container child vbox15.Gtk.Box+BoxChild
			this.btnBackupUserData = new global::Gtk.Button();
			this.btnBackupUserData.CanFocus = true;
			this.btnBackupUserData.Name = "btnBackupUserData";
			this.btnBackupUserData.UseUnderline = true;
			// Built the same way as the other tool buttons. Its content is reached through the
			// same alignment, HBox, image and label chain.
			this.btnBackupUserData.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w157 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w158 = new global::Gtk.HBox();
			w158.Spacing = 2;
			global::Gtk.Image w159 = new global::Gtk.Image();
			w158.Add(w159);
			global::Gtk.Label w161 = new global::Gtk.Label();
			w158.Add(w161);
			w157.Add(w158);
			this.btnBackupUserData.Add(w157);
			this.vbox15.Add(this.btnBackupUserData);
			global::Gtk.Box.BoxChild w166 = ((global::Gtk.Box.BoxChild)(this.vbox15[this.btnBackupUserData]));
			w166.Position = 0;
			w166.Expand = false;
			w166.Fill = false;
			// Container child vbox15.Gtk.Box+BoxChild
			this.lblBackupUserData = new global::Gtk.Label();
			this.lblBackupUserData.Name = "lblBackupUserData";
			this.lblBackupUserData.LabelProp = global::Mono.Unix.Catalog.GetString("Backup User Data");
			this.vbox15.Add(this.lblBackupUserData);
			global::Gtk.Box.BoxChild w167 = ((global::Gtk.Box.BoxChild)(this.vbox15[this.lblBackupUserData]));
			w167.Position = 1;
			w167.Expand = false;
			w167.Fill = false;
			this.vboxBackupUserData.Add(this.vbox15);
			global::Gtk.Box.BoxChild w168 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserData[this.vbox15]));
			w168.Position = 0;
			w168.Expand = false;
			w168.Fill = false;
			// Container child vboxBackupUserData.Gtk.Box+BoxChild
			this.lblBackupUserDataReq = new global::Gtk.Label();
			this.lblBackupUserDataReq.Name = "lblBackupUserDataReq";
			this.lblBackupUserDataReq.LabelProp = global::Mono.Unix.Catalog.GetString("Both internet and device must be connected");
			this.vboxBackupUserData.Add(this.lblBackupUserDataReq);
			global::Gtk.Box.BoxChild w169 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserData[this.lblBackupUserDataReq]));
			w169.Position = 1;
			w169.Expand = false;
			w169.Fill = false;
			this.vbox12.Add(this.vboxBackupUserData);
			global::Gtk.Box.BoxChild w170 = ((global::Gtk.Box.BoxChild)(this.vbox12[this.vboxBackupUserData]));
			w170.Position = 0;
			w170.Expand = false;
			w170.Fill = false;
			this.vboxBackupUserDataOuter.Add(this.vbox12);
			global::Gtk.Box.BoxChild w171 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataOuter[this.vbox12]));
			w171.Position = 0;
			w171.Expand = false;
			w171.Fill = false;
			this.hbox18.Add(this.vboxBackupUserDataOuter);
			global::Gtk.Box.BoxChild w172 = ((global::Gtk.Box.BoxChild)(this.hbox18[this.vboxBackupUserDataOuter]));
			// Position 1 makes the backup cell second from the left.
			w172.Position = 1;
			w172.Expand = false;
			w172.Fill = false;
			// Container child hbox18.Gtk.Box+BoxChild
			this.vboxRestoreUserDataOuter = new global::Gtk.VBox();
			this.vboxRestoreUserDataOuter.Name = "vboxRestoreUserDataOuter";
			// The restore cell uses the same nesting and the same button construction as the
			// backup cell.
			this.vboxRestoreUserDataOuter.Spacing = 6;
			// Container child vboxRestoreUserDataOuter.Gtk.Box+BoxChild
			this.vbox18 = new global::Gtk.VBox();
			this.vbox18.Name = "vbox18";
			this.vbox18.Spacing = 6;
			// Container child vbox18.Gtk.Box+BoxChild
			this.vboxRestoreUserData = new global::Gtk.VBox();
			this.vboxRestoreUserData.Name = "vboxRestoreUserData";
			this.vboxRestoreUserData.Spacing = 6;
			// Container child vboxRestoreUserData.Gtk.Box+BoxChild
			this.vbox17 = new global::Gtk.VBox();
			this.vbox17.Name = "vbox17";
			this.vbox17.Spacing = 2;
			// Container child vbox17.Gtk.Box+BoxChild
			this.btnRestoreUserData = new global::Gtk.Button();
			this.btnRestoreUserData.CanFocus = true;
			this.btnRestoreUserData.Name = "btnRestoreUserData";
			this.btnRestoreUserData.UseUnderline = true;
			this.btnRestoreUserData.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w173 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w174 = new global::Gtk.HBox();
			w174.Spacing = 2;
			global::Gtk.Image w175 = new global::Gtk.Image();
			w174.Add(w175);
			global::Gtk.Label w177 = new global::Gtk.Label();
			w174.Add(w177);
			w173.Add(w174);
			this.btnRestoreUserData.Add(w173);
			this.vbox17.Add(this.btnRestoreUserData);
			global::Gtk.Box.BoxChild w182 = ((global::Gtk.Box.BoxChild)(this.vbox17[this.btnRestoreUserData]));
			w182.Position = 0;
			w182.Expand = false;
			w182.Fill = false;
			// Container child vbox17.Gtk.Box+BoxChild
			this.lblRestoreUserData = new global::Gtk.Label();
			this.lblRestoreUserData.Name = "lblRestoreUserData";
			this.lblRestoreUserData.LabelProp = global::Mono.Unix.Catalog.GetString("Restore User Data");
			this.vbox17.Add(this.lblRestoreUserData);
			global::Gtk.Box.BoxChild w183 = ((global::Gtk.Box.BoxChild)(this.vbox17[this.lblRestoreUserData]));
			w183.Position = 1;
			w183.Expand = false;
			w183.Fill = false;
			this.vboxRestoreUserData.Add(this.vbox17);
			global::Gtk.Box.BoxChild w184 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserData[this.vbox17]));
			w184.Position = 0;
			w184.Expand = false;
			w184.Fill = false;
			// Container child vboxRestoreUserData.Gtk.Box+BoxChild
			this.lblRestoreUserDataReq = new global::Gtk.Label();
			this.lblRestoreUserDataReq.Name = "lblRestoreUserDataReq";
			this.lblRestoreUserDataReq.LabelProp = global::Mono.Unix.Catalog.GetString("Both internet and device must be connected");
			this.vboxRestoreUserData.Add(this.lblRestoreUserDataReq);
			global::Gtk.Box.BoxChild w185 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserData[this.lblRestoreUserDataReq]));
			w185.Position = 1;
			w185.Expand = false;
			w185.Fill = false;
			this.vbox18.Add(this.vboxRestoreUserData);
			global::Gtk.Box.BoxChild w186 = ((global::Gtk.Box.BoxChild)(this.vbox18[this.vboxRestoreUserData]));
			w186.Position = 0;
			w186.Expand = false;
			w186.Fill = false;
			this.vboxRestoreUserDataOuter.Add(this.vbox18);
			global::Gtk.Box.BoxChild w187 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataOuter[this.vbox18]));
			w187.Position = 0;
			w187.Expand = false;
			w187.Fill = false;
			this.hbox18.Add(this.vboxRestoreUserDataOuter);
			global::Gtk.Box.BoxChild w188 = ((global::Gtk.Box.BoxChild)(this.hbox18[this.vboxRestoreUserDataOuter]));
			// Position 2 puts the restore cell in the middle of the five.
			w188.Position = 2;
			w188.Expand = false;
			w188.Fill = false;
			// Container child hbox18.Gtk.Box+BoxChild
			this.vboxDevDiagnosticsOuter = new global::Gtk.VBox();
			this.vboxDevDiagnosticsOuter.Name = "vboxDevDiagnosticsOuter";
			// The diagnostics cell shares the nesting, but its button is set up slightly
			// differently from the others.
			this.vboxDevDiagnosticsOuter.Spacing = 6;
			// Container child vboxDevDiagnosticsOuter.Gtk.Box+BoxChild
			this.vbox19 = new global::Gtk.VBox();
			this.vbox19.Name = "vbox19";
			this.vbox19.Spacing = 6;
			// Container child vbox19.Gtk.Box+BoxChild
			this.vboxDevDiagnostics = new global::Gtk.VBox();
			this.vboxDevDiagnostics.Name = "vboxDevDiagnostics";
			this.vboxDevDiagnostics.Spacing = 6;
			// Container child vboxDevDiagnostics.Gtk.Box+BoxChild
			this.vbox20 = new global::Gtk.VBox();
			this.vbox20.Name = "vbox20";
			this.vbox20.Spacing = 2;
			// Container child vbox20.Gtk.Box+BoxChild
			this.btnDevDiagnostics = new global::Gtk.Button();
			this.btnDevDiagnostics.CanFocus = true;
			this.btnDevDiagnostics.Name = "btnDevDiagnostics";
			// Unlike the other tool buttons, this one sets FocusOnClick false, so a click leaves
			// keyboard focus where it was; it also does not enable UseUnderline.
			this.btnDevDiagnostics.FocusOnClick = false;
			this.btnDevDiagnostics.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w189 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w190 = new global::Gtk.HBox();
			w190.Spacing = 2;
			global::Gtk.Image w191 = new global::Gtk.Image();
			w190.Add(w191);
			global::Gtk.Label w193 = new global::Gtk.Label();
			w190.Add(w193);
			w189.Add(w190);
			this.btnDevDiagnostics.Add(w189);
			this.vbox20.Add(this.btnDevDiagnostics);
			global::Gtk.Box.BoxChild w198 = ((global::Gtk.Box.BoxChild)(this.vbox20[this.btnDevDiagnostics]));
			w198.Position = 0;
			w198.Expand = false;
			w198.Fill = false;
			// Container child vbox20.Gtk.Box+BoxChild
			this.lblDeviceDiagnostics = new global::Gtk.Label();
			this.lblDeviceDiagnostics.Name = "lblDeviceDiagnostics";
			this.lblDeviceDiagnostics.LabelProp = global::Mono.Unix.Catalog.GetString("Device Diagnostics");
			this.vbox20.Add(this.lblDeviceDiagnostics);
			global::Gtk.Box.BoxChild w199 = ((global::Gtk.Box.BoxChild)(this.vbox20[this.lblDeviceDiagnostics]));
			w199.Position = 1;
			w199.Expand = false;
			w199.Fill = false;
			this.vboxDevDiagnostics.Add(this.vbox20);
			global::Gtk.Box.BoxChild w200 = ((global::Gtk.Box.BoxChild)(this.vboxDevDiagnostics[this.vbox20]));
			w200.Position = 0;
			w200.Expand = false;
			w200.Fill = false;
			// Container child vboxDevDiagnostics.Gtk.Box+BoxChild
			this.lblDDReq = new global::Gtk.Label();
			this.lblDDReq.Name = "lblDDReq";
			this.lblDDReq.Xalign = 0.42F;
			this.lblDDReq.LabelProp = global::Mono.Unix.Catalog.GetString("Both internet and device must be connected");
			// Wrap lets this note break into several lines when the cell is narrower than the
			// text. Xalign 0.42 places the wrapped block a little left of center in the cell.
			this.lblDDReq.Wrap = true;
			this.vboxDevDiagnostics.Add(this.lblDDReq);
			global::Gtk.Box.BoxChild w201 = ((global::Gtk.Box.BoxChild)(this.vboxDevDiagnostics[this.lblDDReq]));
			w201.Position = 1;
			w201.Expand = false;
			w201.Fill = false;
			this.vbox19.Add(this.vboxDevDiagnostics);
			global::Gtk.Box.BoxChild w202 = ((global::Gtk.Box.BoxChild)(this.vbox19[this.vboxDevDiagnostics]));
			w202.Position = 0;
			w202.Expand = false;
			w202.Fill = false;
			this.vboxDevDiagnosticsOuter.Add(this.vbox19);
			global::Gtk.Box.BoxChild w203 = ((global::Gtk.Box.BoxChild)(this.vboxDevDiagnosticsOuter[this.vbox19]));
			w203.Position = 0;
			w203.Expand = false;
			w203.Fill = false;
			this.hbox18.Add(this.vboxDevDiagnosticsOuter);
			global::Gtk.Box.BoxChild w204 = ((global::Gtk.Box.BoxChild)(this.hbox18[this.vboxDevDiagnosticsOuter]));
			// Position 3 places the diagnostics cell fourth from the left.
			w204.Position = 3;
			w204.Expand = false;
			w204.Fill = false;
			// Container child hbox18.Gtk.Box+BoxChild
			this.vboxSendLogsOuter = new global::Gtk.VBox();
			this.vboxSendLogsOuter.Name = "vboxSendLogsOuter";
			// Last tool cell, with the same nesting and button construction as the backup and
			// restore cells.
			this.vboxSendLogsOuter.Spacing = 6;
			// Container child vboxSendLogsOuter.Gtk.Box+BoxChild
			this.vbox16 = new global::Gtk.VBox();
			this.vbox16.Name = "vbox16";
			this.vbox16.Spacing = 6;
			// Container child vbox16.Gtk.Box+BoxChild
			this.vboxSendLogs = new global::Gtk.VBox();
			this.vboxSendLogs.Name = "vboxSendLogs";
			this.vboxSendLogs.Spacing = 6;
			// Container child vboxSendLogs.Gtk.Box+BoxChild
			this.vbox13 = new global::Gtk.VBox();
			this.vbox13.Name = "vbox13";
			this.vbox13.Spacing = 2;
			// Container child vbox13.Gtk.Box+BoxChild
			this.btnSendLogs = new global::Gtk.Button();
			this.btnSendLogs.CanFocus = true;
			this.btnSendLogs.Name = "btnSendLogs";
			this.btnSendLogs.UseUnderline = true;
			this.btnSendLogs.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w205 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w206 = new global::Gtk.HBox();
			w206.Spacing = 2;
			global::Gtk.Image w207 = new global::Gtk.Image();
			w206.Add(w207);
			global::Gtk.Label w209 = new global::Gtk.Label();
			w206.Add(w209);
			w205.Add(w206);
			this.btnSendLogs.Add(w205);
			this.vbox13.Add(this.btnSendLogs);
			global::Gtk.Box.BoxChild w214 = ((global::Gtk.Box.BoxChild)(this.vbox13[this.btnSendLogs]));
			w214.Position = 0;
			w214.Expand = false;
			w214.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.lblSendLogs = new global::Gtk.Label();
			this.lblSendLogs.Name = "lblSendLogs";
			this.lblSendLogs.LabelProp = global::Mono.Unix.Catalog.GetString("Send Logs.........................................");
			this.vbox13.Add(this.lblSendLogs);
			global::Gtk.Box.BoxChild w215 = ((global::Gtk.Box.BoxChild)(this.vbox13[this.lblSendLogs]));
			w215.Position = 1;
			w215.Expand = false;
			w215.Fill = false;
			this.vboxSendLogs.Add(this.vbox13);
			global::Gtk.Box.BoxChild w216 = ((global::Gtk.Box.BoxChild)(this.vboxSendLogs[this.vbox13]));
			w216.Position = 0;
			w216.Expand = false;
			w216.Fill = false;
			// Container child vboxSendLogs.Gtk.Box+BoxChild
			this.lblSendLogsReq = new global::Gtk.Label();
			this.lblSendLogsReq.Name = "lblSendLogsReq";
			this.lblSendLogsReq.LabelProp = global::Mono.Unix.Catalog.GetString("Both internet and device must be connected");
			this.vboxSendLogs.Add(this.lblSendLogsReq);
			global::Gtk.Box.BoxChild w217 = ((global::Gtk.Box.BoxChild)(this.vboxSendLogs[this.lblSendLogsReq]));
			w217.Position = 1;
			w217.Expand = false;
			w217.Fill = false;
			this.vbox16.Add(this.vboxSendLogs);
			global::Gtk.Box.BoxChild w218 = ((global::Gtk.Box.BoxChild)(this.vbox16[this.vboxSendLogs]));
			w218.Position = 0;
			w218.Expand = false;
			w218.Fill = false;
			this.vboxSendLogsOuter.Add(this.vbox16);
			global::Gtk.Box.BoxChild w219 = ((global::Gtk.Box.BoxChild)(this.vboxSendLogsOuter[this.vbox16]));
			w219.Position = 0;
			w219.Expand = false;
			w219.Fill = false;
			this.hbox18.Add(this.vboxSendLogsOuter);
			global::Gtk.Box.BoxChild w220 = ((global::Gtk.Box.BoxChild)(this.hbox18[this.vboxSendLogsOuter]));
			// Position 4 makes the send-logs cell the rightmost of the five.
			w220.Position = 4;
			w220.Expand = false;
			w220.Fill = false;
			this.vboxBottom.Add(this.hbox18);
			global::Gtk.Box.BoxChild w221 = ((global::Gtk.Box.BoxChild)(this.vboxBottom[this.hbox18]));
			// hbox18 keeps the default expand and fill, so the tool-button row takes all of
			// vboxBottom's height that the heading block does not use.
			w221.Position = 1;
			this.vboxToolsMain.Add(this.vboxBottom);
			global::Gtk.Box.BoxChild w222 = ((global::Gtk.Box.BoxChild)(this.vboxToolsMain[this.vboxBottom]));
			w222.Position = 1;
			this.vboxToolsContainer.Add(this.vboxToolsMain);
			global::Gtk.Box.BoxChild w223 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.vboxToolsMain]));
			// vboxToolsMain keeps the default expand and fill as well, so when other sections are
			// visible at the same time they share extra height with it.
			w223.Position = 1;
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.vboxDiagnosticsMain = new global::Gtk.VBox();
			// The diagnostics section centers diagnosticwidget3 horizontally between two expanding
			// empty alignments in hbox9.
			this.vboxDiagnosticsMain.Name = "vboxDiagnosticsMain";
			// Container child vboxDiagnosticsMain.Gtk.Box+BoxChild
			this.hbox9 = new global::Gtk.HBox();
			this.hbox9.Name = "hbox9";
			// hbox9 is not homogeneous. The spacers at positions 0 and 2 expand while the middle
			// box does not, so they split the spare width equally. For a width of 800 px and a 300
			// px widget, each spacer gets (800 − 300 − 2 × 6) / 2 = 244 px.
			this.hbox9.Spacing = 6;
			// Container child hbox9.Gtk.Box+BoxChild
			this.alignment12 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment12.Name = "alignment12";
			this.hbox9.Add(this.alignment12);
			global::Gtk.Box.BoxChild w224 = ((global::Gtk.Box.BoxChild)(this.hbox9[this.alignment12]));
			w224.Position = 0;
			// Container child hbox9.Gtk.Box+BoxChild
			this.vboxDevDiagnosticsInside = new global::Gtk.VBox();
			this.vboxDevDiagnosticsInside.Name = "vboxDevDiagnosticsInside";
			this.vboxDevDiagnosticsInside.Spacing = 6;
			// Container child vboxDevDiagnosticsInside.Gtk.Box+BoxChild
			this.diagnosticwidget3 = new global::PriteVik.DiagnosticWidget();
			// Gets the same button-press event mask as footer1, so the embedded widget can receive
			// mouse-button presses.
			this.diagnosticwidget3.Events = global::Gdk.EventMask.ButtonPressMask;
			this.diagnosticwidget3.Name = "diagnosticwidget3";
			this.vboxDevDiagnosticsInside.Add(this.diagnosticwidget3);
			global::Gtk.Box.BoxChild w225 = ((global::Gtk.Box.BoxChild)(this.vboxDevDiagnosticsInside[this.diagnosticwidget3]));
			w225.Position = 0;
			this.hbox9.Add(this.vboxDevDiagnosticsInside);
			global::Gtk.Box.BoxChild w226 = ((global::Gtk.Box.BoxChild)(this.hbox9[this.vboxDevDiagnosticsInside]));
			w226.Position = 1;
			// Packed without expand or fill, the widget's box stays at its requested width; only
			// the spacers on either side grow.
			w226.Expand = false;
			w226.Fill = false;
			// Container child hbox9.Gtk.Box+BoxChild
			this.alignment20 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment20.Name = "alignment20";
			this.hbox9.Add(this.alignment20);
			global::Gtk.Box.BoxChild w227 = ((global::Gtk.Box.BoxChild)(this.hbox9[this.alignment20]));
			w227.Position = 2;
			this.vboxDiagnosticsMain.Add(this.hbox9);
			global::Gtk.Box.BoxChild w228 = ((global::Gtk.Box.BoxChild)(this.vboxDiagnosticsMain[this.hbox9]));
			w228.Position = 0;
			this.vboxToolsContainer.Add(this.vboxDiagnosticsMain);
			global::Gtk.Box.BoxChild w229 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.vboxDiagnosticsMain]));
			w229.Position = 2;
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.vboxSendLogsMain = new global::Gtk.VBox();
			this.vboxSendLogsMain.Name = "vboxSendLogsMain";
			// Both vboxSendLogsMain and hbox21 are homogeneous. hbox21 splits its width into three
			// equal cells 6 px apart, so sendlogwidget1 is always given the middle third, and the
			// two empty alignments take the outer thirds.
			this.vboxSendLogsMain.Homogeneous = true;
			this.vboxSendLogsMain.Spacing = 6;
			// Container child vboxSendLogsMain.Gtk.Box+BoxChild
			this.hbox21 = new global::Gtk.HBox();
			this.hbox21.Name = "hbox21";
			this.hbox21.Homogeneous = true;
			this.hbox21.Spacing = 6;
			// Container child hbox21.Gtk.Box+BoxChild
			this.alignment28 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment28.Name = "alignment28";
			this.hbox21.Add(this.alignment28);
			global::Gtk.Box.BoxChild w230 = ((global::Gtk.Box.BoxChild)(this.hbox21[this.alignment28]));
			w230.Position = 0;
			// Container child hbox21.Gtk.Box+BoxChild
			this.sendlogwidget1 = new global::PriteVik.SendLogWidget();
			// sendlogwidget1 also receives button-press events through this mask.
			this.sendlogwidget1.Events = global::Gdk.EventMask.ButtonPressMask;
			this.sendlogwidget1.Name = "sendlogwidget1";
			this.hbox21.Add(this.sendlogwidget1);
			global::Gtk.Box.BoxChild w231 = ((global::Gtk.Box.BoxChild)(this.hbox21[this.sendlogwidget1]));
			w231.Position = 1;
			// Container child hbox21.Gtk.Box+BoxChild
			this.alignment64 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment64.Name = "alignment64";
			this.hbox21.Add(this.alignment64);
			global::Gtk.Box.BoxChild w232 = ((global::Gtk.Box.BoxChild)(this.hbox21[this.alignment64]));
			w232.Position = 2;
			this.vboxSendLogsMain.Add(this.hbox21);
			global::Gtk.Box.BoxChild w233 = ((global::Gtk.Box.BoxChild)(this.vboxSendLogsMain[this.hbox21]));
			w233.Position = 0;
			this.vboxToolsContainer.Add(this.vboxSendLogsMain);
			global::Gtk.Box.BoxChild w234 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.vboxSendLogsMain]));
			w234.Position = 3;
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.vboxBackupUserDataMain = new global::Gtk.VBox();
			this.vboxBackupUserDataMain.Name = "vboxBackupUserDataMain";
			// The backup section centers a column of warning, description, start button and
			// caption between two expanding alignments in bckuphbox5.
			this.vboxBackupUserDataMain.Spacing = 6;
			// Container child vboxBackupUserDataMain.Gtk.Box+BoxChild
			this.bckuphbox5 = new global::Gtk.HBox();
			this.bckuphbox5.Name = "bckuphbox5";
			this.bckuphbox5.Spacing = 6;
			// Container child bckuphbox5.Gtk.Box+BoxChild
			this.bckupalignment13 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment13.Name = "bckupalignment13";
			this.bckuphbox5.Add(this.bckupalignment13);
			global::Gtk.Box.BoxChild w235 = ((global::Gtk.Box.BoxChild)(this.bckuphbox5[this.bckupalignment13]));
			w235.Position = 0;
			// Container child bckuphbox5.Gtk.Box+BoxChild
			this.vboxBackupUserDataInside = new global::Gtk.VBox();
			this.vboxBackupUserDataInside.Name = "vboxBackupUserDataInside";
			this.vboxBackupUserDataInside.Spacing = 6;
			// Container child vboxBackupUserDataInside.Gtk.Box+BoxChild
			this.lblStartBackupWarning = new global::Gtk.Label();
			this.lblStartBackupWarning.Name = "lblStartBackupWarning";
			this.lblStartBackupWarning.LabelProp = global::Mono.Unix.Catalog.GetString("Warning!");
			this.vboxBackupUserDataInside.Add(this.lblStartBackupWarning);
			global::Gtk.Box.BoxChild w236 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataInside[this.lblStartBackupWarning]));
			w236.Position = 0;
			w236.Expand = false;
			w236.Fill = false;
			// Container child vboxBackupUserDataInside.Gtk.Box+BoxChild
			this.bkupalignment27 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bkupalignment27.Name = "bkupalignment27";
			// An empty alignment with the default expand sits between the warning and the
			// description and takes extra height in vboxBackupUserDataInside.
			this.vboxBackupUserDataInside.Add(this.bkupalignment27);
			global::Gtk.Box.BoxChild w237 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataInside[this.bkupalignment27]));
			w237.Position = 1;
			// Container child vboxBackupUserDataInside.Gtk.Box+BoxChild
			this.lblStartBackupUserDataDesc = new global::Gtk.Label();
			this.lblStartBackupUserDataDesc.Name = "lblStartBackupUserDataDesc";
			this.lblStartBackupUserDataDesc.LabelProp = global::Mono.Unix.Catalog.GetString("\n                          Backup personal data desc - xxxxxxxxxxxxxxxxxxxxxxxxxxxx\n\n\n                          blah.....\n\n                          blah....\n                        ");
			// Wrap makes the description break into lines within the column's width, and center
			// justification aligns those lines with one another around the middle.
			this.lblStartBackupUserDataDesc.Wrap = true;
			this.lblStartBackupUserDataDesc.Justify = global::Gtk.Justification.Center;
			this.vboxBackupUserDataInside.Add(this.lblStartBackupUserDataDesc);
			global::Gtk.Box.BoxChild w238 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataInside[this.lblStartBackupUserDataDesc]));
			w238.Position = 2;
			w238.Expand = false;
			w238.Fill = false;
			// Container child vboxBackupUserDataInside.Gtk.Box+BoxChild
			this.bckupalignment28 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment28.Name = "bckupalignment28";
			this.vboxBackupUserDataInside.Add(this.bckupalignment28);
			global::Gtk.Box.BoxChild w239 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataInside[this.bckupalignment28]));
			w239.Position = 3;
			// Container child vboxBackupUserDataInside.Gtk.Box+BoxChild
			this.bckuphbox10 = new global::Gtk.HBox();
			this.bckuphbox10.Name = "bckuphbox10";
			// The start button sits between two expanding alignments that split the row's spare
			// width, keeping it centered.
			this.bckuphbox10.Spacing = 6;
			// Container child bckuphbox10.Gtk.Box+BoxChild
			this.bckupalignment24 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment24.Name = "bckupalignment24";
			this.bckuphbox10.Add(this.bckupalignment24);
			global::Gtk.Box.BoxChild w240 = ((global::Gtk.Box.BoxChild)(this.bckuphbox10[this.bckupalignment24]));
			w240.Position = 0;
			// Container child bckuphbox10.Gtk.Box+BoxChild
			this.btnStartBackupUserData = new global::Gtk.Button();
			this.btnStartBackupUserData.CanFocus = true;
			this.btnStartBackupUserData.Name = "btnStartBackupUserData";
			this.btnStartBackupUserData.UseUnderline = true;
			// Built like the tool buttons: flat relief and a centered alignment holding an empty
			// image and label reachable only through the button's child chain.
			this.btnStartBackupUserData.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w241 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w242 = new global::Gtk.HBox();
			w242.Spacing = 2;
			global::Gtk.Image w243 = new global::Gtk.Image();
			w242.Add(w243);
			global::Gtk.Label w245 = new global::Gtk.Label();
			w242.Add(w245);
			w241.Add(w242);
			this.btnStartBackupUserData.Add(w241);
			this.bckuphbox10.Add(this.btnStartBackupUserData);
			global::Gtk.Box.BoxChild w250 = ((global::Gtk.Box.BoxChild)(this.bckuphbox10[this.btnStartBackupUserData]));
			w250.Position = 1;
			w250.Expand = false;
			w250.Fill = false;
			// Container child bckuphbox10.Gtk.Box+BoxChild
			this.bckupalignment23 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment23.Name = "bckupalignment23";
			this.bckuphbox10.Add(this.bckupalignment23);
			global::Gtk.Box.BoxChild w251 = ((global::Gtk.Box.BoxChild)(this.bckuphbox10[this.bckupalignment23]));
			w251.Position = 2;
			this.vboxBackupUserDataInside.Add(this.bckuphbox10);
			global::Gtk.Box.BoxChild w252 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataInside[this.bckuphbox10]));
			w252.Position = 6;
			w252.Expand = false;
			w252.Fill = false;
			// Container child vboxBackupUserDataInside.Gtk.Box+BoxChild
			this.lblBtnBackupUserDataDesc = new global::Gtk.Label();
			this.lblBtnBackupUserDataDesc.Name = "lblBtnBackupUserDataDesc";
			this.lblBtnBackupUserDataDesc.LabelProp = global::Mono.Unix.Catalog.GetString("Backup");
			// Justify affects only multi-line text. For this one-word caption the label is
			// centered by its default Xalign instead.
			this.lblBtnBackupUserDataDesc.Justify = global::Gtk.Justification.Center;
			this.vboxBackupUserDataInside.Add(this.lblBtnBackupUserDataDesc);
			global::Gtk.Box.BoxChild w253 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataInside[this.lblBtnBackupUserDataDesc]));
			w253.Position = 7;
			w253.Expand = false;
			w253.Fill = false;
			this.bckuphbox5.Add(this.vboxBackupUserDataInside);
			global::Gtk.Box.BoxChild w254 = ((global::Gtk.Box.BoxChild)(this.bckuphbox5[this.vboxBackupUserDataInside]));
			w254.Position = 1;
			// The inner column is packed without expand or fill, so bckupalignment13 and
			// bckupalignment16 share any extra width, one on each side, and keep it centered.
			w254.Expand = false;
			w254.Fill = false;
			// Container child bckuphbox5.Gtk.Box+BoxChild
			this.bckupalignment16 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment16.Name = "bckupalignment16";
			this.bckuphbox5.Add(this.bckupalignment16);
			global::Gtk.Box.BoxChild w255 = ((global::Gtk.Box.BoxChild)(this.bckuphbox5[this.bckupalignment16]));
			w255.Position = 2;
			this.vboxBackupUserDataMain.Add(this.bckuphbox5);
			global::Gtk.Box.BoxChild w256 = ((global::Gtk.Box.BoxChild)(this.vboxBackupUserDataMain[this.bckuphbox5]));
			w256.Position = 2;
			this.vboxToolsContainer.Add(this.vboxBackupUserDataMain);
			global::Gtk.Box.BoxChild w257 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.vboxBackupUserDataMain]));
			w257.Position = 4;
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.vboxRestoreUserDataMain = new global::Gtk.VBox();
			this.vboxRestoreUserDataMain.Name = "vboxRestoreUserDataMain";
			// The restore section mirrors the backup section. It adds a selection combo box,
			// platform-specific rows with hyperlinks, and extra buttons around its start button.
			this.vboxRestoreUserDataMain.Spacing = 6;
			// Container child vboxRestoreUserDataMain.Gtk.Box+BoxChild
			this.bckuphbox9 = new global::Gtk.HBox();
			this.bckuphbox9.Name = "bckuphbox9";
			this.bckuphbox9.Spacing = 6;
			// Container child bckuphbox9.Gtk.Box+BoxChild
			this.bckupalignment18 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment18.Name = "bckupalignment18";
			this.bckuphbox9.Add(this.bckupalignment18);
			global::Gtk.Box.BoxChild w258 = ((global::Gtk.Box.BoxChild)(this.bckuphbox9[this.bckupalignment18]));
			w258.Position = 0;
			// Container child bckuphbox9.Gtk.Box+BoxChild
			this.vboxRestoreUserDataInside = new global::Gtk.VBox();
			this.vboxRestoreUserDataInside.Name = "vboxRestoreUserDataInside";
			this.vboxRestoreUserDataInside.Spacing = 6;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.lblStartRestoreWarning = new global::Gtk.Label();
			this.lblStartRestoreWarning.Name = "lblStartRestoreWarning";
			this.lblStartRestoreWarning.LabelProp = global::Mono.Unix.Catalog.GetString("Warning!");
			this.vboxRestoreUserDataInside.Add(this.lblStartRestoreWarning);
			global::Gtk.Box.BoxChild w259 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.lblStartRestoreWarning]));
			w259.Position = 0;
			w259.Expand = false;
			w259.Fill = false;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.vbox36 = new global::Gtk.VBox();
			this.vbox36.Name = "vbox36";
			// vbox36 places the BackupSelection row between two expanding alignments, which share
			// any extra height above and below the combo box.
			this.vbox36.Spacing = 6;
			// Container child vbox36.Gtk.Box+BoxChild
			this.alignment73 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment73.Name = "alignment73";
			this.vbox36.Add(this.alignment73);
			global::Gtk.Box.BoxChild w260 = ((global::Gtk.Box.BoxChild)(this.vbox36[this.alignment73]));
			w260.Position = 0;
			// Container child vbox36.Gtk.Box+BoxChild
			this.hbox35 = new global::Gtk.HBox();
			this.hbox35.Name = "hbox35";
			// Inside hbox35, alignment74 and alignment75 expand while BackupSelection is packed
			// without expand or fill, so the combo box stays at its natural width in the middle.
			this.hbox35.Spacing = 6;
			// Container child hbox35.Gtk.Box+BoxChild
			this.alignment74 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment74.Name = "alignment74";
			this.hbox35.Add(this.alignment74);
			global::Gtk.Box.BoxChild w261 = ((global::Gtk.Box.BoxChild)(this.hbox35[this.alignment74]));
			w261.Position = 0;
			// Container child hbox35.Gtk.Box+BoxChild
			this.BackupSelection = Gtk.ComboBox.NewText ();
			this.BackupSelection.Name = "BackupSelection";
			this.hbox35.Add(this.BackupSelection);
			global::Gtk.Box.BoxChild w262 = ((global::Gtk.Box.BoxChild)(this.hbox35[this.BackupSelection]));
			w262.Position = 1;
			w262.Expand = false;
			w262.Fill = false;
			// Container child hbox35.Gtk.Box+BoxChild
			this.alignment75 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment75.Name = "alignment75";
			this.hbox35.Add(this.alignment75);
			global::Gtk.Box.BoxChild w263 = ((global::Gtk.Box.BoxChild)(this.hbox35[this.alignment75]));
			w263.Position = 2;
			this.vbox36.Add(this.hbox35);
			global::Gtk.Box.BoxChild w264 = ((global::Gtk.Box.BoxChild)(this.vbox36[this.hbox35]));
			w264.Position = 1;
			w264.Expand = false;
			w264.Fill = false;
			// Container child vbox36.Gtk.Box+BoxChild
			this.alignment76 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment76.Name = "alignment76";
			this.vbox36.Add(this.alignment76);
			global::Gtk.Box.BoxChild w265 = ((global::Gtk.Box.BoxChild)(this.vbox36[this.alignment76]));
			w265.Position = 2;
			this.vboxRestoreUserDataInside.Add(this.vbox36);
			global::Gtk.Box.BoxChild w266 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.vbox36]));
			w266.Position = 1;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.lblStartRestoreUserDataDesc = new global::Gtk.Label();
			this.lblStartRestoreUserDataDesc.Name = "lblStartRestoreUserDataDesc";
			this.lblStartRestoreUserDataDesc.LabelProp = global::Mono.Unix.Catalog.GetString("\n                          Backup personal data desc - xxxxxxxxxxxxxxxxxxxxxxxxxxxx\n\n\n                          blah.....\n\n                          blah....\n                        ");
			this.lblStartRestoreUserDataDesc.Wrap = true;
			this.lblStartRestoreUserDataDesc.Justify = global::Gtk.Justification.Center;
			this.vboxRestoreUserDataInside.Add(this.lblStartRestoreUserDataDesc);
			global::Gtk.Box.BoxChild w267 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.lblStartRestoreUserDataDesc]));
			w267.Position = 2;
			w267.Expand = false;
			w267.Fill = false;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.vboxAndroidIOS = new global::Gtk.VBox();
			// vboxAndroidIOS stacks one label above two rows. Each row places a label, a
			// HyperLinkWidget and another label side by side with 6 px spacing.
			this.vboxAndroidIOS.Name = "vboxAndroidIOS";
			// Container child vboxAndroidIOS.Gtk.Box+BoxChild
			this.lblAndroidIOS = new global::Gtk.Label();
			this.lblAndroidIOS.Name = "lblAndroidIOS";
			this.lblAndroidIOS.LabelProp = global::Mono.Unix.Catalog.GetString("label1");
			this.vboxAndroidIOS.Add(this.lblAndroidIOS);
			global::Gtk.Box.BoxChild w268 = ((global::Gtk.Box.BoxChild)(this.vboxAndroidIOS[this.lblAndroidIOS]));
			w268.Position = 0;
			w268.Expand = false;
			w268.Fill = false;
			// Container child vboxAndroidIOS.Gtk.Box+BoxChild
			this.hboxHD100Android = new global::Gtk.HBox();
			this.hboxHD100Android.Name = "hboxHD100Android";
			this.hboxHD100Android.Spacing = 6;
			// Container child hboxHD100Android.Gtk.Box+BoxChild
			this.lblHD100Android = new global::Gtk.Label();
			this.lblHD100Android.Name = "lblHD100Android";
			this.lblHD100Android.LabelProp = global::Mono.Unix.Catalog.GetString("label1");
			this.hboxHD100Android.Add(this.lblHD100Android);
			global::Gtk.Box.BoxChild w269 = ((global::Gtk.Box.BoxChild)(this.hboxHD100Android[this.lblHD100Android]));
			w269.Position = 0;
			w269.Expand = false;
			w269.Fill = false;
			// Container child hboxHD100Android.Gtk.Box+BoxChild
			this.hyperlinkHD100Android = new global::PriteVik.HyperLinkWidget();
			// Both hyperlink widgets get the button-press mask so they can react to mouse-button
			// presses.
			this.hyperlinkHD100Android.Events = global::Gdk.EventMask.ButtonPressMask;
			this.hyperlinkHD100Android.Name = "hyperlinkHD100Android";
			this.hboxHD100Android.Add(this.hyperlinkHD100Android);
			global::Gtk.Box.BoxChild w270 = ((global::Gtk.Box.BoxChild)(this.hboxHD100Android[this.hyperlinkHD100Android]));
			w270.Position = 1;
			w270.Expand = false;
			w270.Fill = false;
			// Container child hboxHD100Android.Gtk.Box+BoxChild
			this.lblHereAndroid = new global::Gtk.Label();
			this.lblHereAndroid.Name = "lblHereAndroid";
			this.lblHereAndroid.LabelProp = global::Mono.Unix.Catalog.GetString("label1");
			this.hboxHD100Android.Add(this.lblHereAndroid);
			global::Gtk.Box.BoxChild w271 = ((global::Gtk.Box.BoxChild)(this.hboxHD100Android[this.lblHereAndroid]));
			w271.Position = 2;
			w271.Expand = false;
			w271.Fill = false;
			this.vboxAndroidIOS.Add(this.hboxHD100Android);
			global::Gtk.Box.BoxChild w272 = ((global::Gtk.Box.BoxChild)(this.vboxAndroidIOS[this.hboxHD100Android]));
			w272.Position = 1;
			w272.Expand = false;
			w272.Fill = false;
			// Container child vboxAndroidIOS.Gtk.Box+BoxChild
			this.hboxHD100IOS = new global::Gtk.HBox();
			this.hboxHD100IOS.Name = "hboxHD100IOS";
			this.hboxHD100IOS.Spacing = 6;
			// Container child hboxHD100IOS.Gtk.Box+BoxChild
			this.lblHd100IOS = new global::Gtk.Label();
			this.lblHd100IOS.Name = "lblHd100IOS";
			this.lblHd100IOS.LabelProp = global::Mono.Unix.Catalog.GetString("label1");
			this.hboxHD100IOS.Add(this.lblHd100IOS);
			global::Gtk.Box.BoxChild w273 = ((global::Gtk.Box.BoxChild)(this.hboxHD100IOS[this.lblHd100IOS]));
			w273.Position = 0;
			w273.Expand = false;
			w273.Fill = false;
			// Container child hboxHD100IOS.Gtk.Box+BoxChild
			this.hyperlinkHD100IOS = new global::PriteVik.HyperLinkWidget();
			this.hyperlinkHD100IOS.Events = global::Gdk.EventMask.ButtonPressMask;
			this.hyperlinkHD100IOS.Name = "hyperlinkHD100IOS";
			this.hboxHD100IOS.Add(this.hyperlinkHD100IOS);
			global::Gtk.Box.BoxChild w274 = ((global::Gtk.Box.BoxChild)(this.hboxHD100IOS[this.hyperlinkHD100IOS]));
			w274.Position = 1;
			w274.Expand = false;
			w274.Fill = false;
			// Container child hboxHD100IOS.Gtk.Box+BoxChild
			this.lblHereIOS = new global::Gtk.Label();
			this.lblHereIOS.Name = "lblHereIOS";
			this.lblHereIOS.LabelProp = global::Mono.Unix.Catalog.GetString("label1");
			this.hboxHD100IOS.Add(this.lblHereIOS);
			global::Gtk.Box.BoxChild w275 = ((global::Gtk.Box.BoxChild)(this.hboxHD100IOS[this.lblHereIOS]));
			w275.Position = 2;
			w275.Expand = false;
			w275.Fill = false;
			this.vboxAndroidIOS.Add(this.hboxHD100IOS);
			global::Gtk.Box.BoxChild w276 = ((global::Gtk.Box.BoxChild)(this.vboxAndroidIOS[this.hboxHD100IOS]));
			w276.Position = 2;
			w276.Expand = false;
			w276.Fill = false;
			this.vboxRestoreUserDataInside.Add(this.vboxAndroidIOS);
			global::Gtk.Box.BoxChild w277 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.vboxAndroidIOS]));
			w277.Position = 3;
			w277.Expand = false;
			w277.Fill = false;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.alignment77 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment77.Name = "alignment77";
			// This alignment keeps the default expand and takes the extra height between the
			// platform rows and the button block below it.
			this.vboxRestoreUserDataInside.Add(this.alignment77);
			global::Gtk.Box.BoxChild w278 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.alignment77]));
			w278.Position = 4;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.vbox39 = new global::Gtk.VBox();
			this.vbox39.Name = "vbox39";
			// vbox39 holds two rows. The first is the restore start button, with an empty box on
			// its left and the compatible-devices box on its right. The second is the pair of Next
			// buttons between two spacers.
			this.vbox39.Spacing = 6;
			// Container child vbox39.Gtk.Box+BoxChild
			this.bckuphbox11 = new global::Gtk.HBox();
			this.bckuphbox11.Name = "bckuphbox11";
			this.bckuphbox11.Spacing = 6;
			// Container child bckuphbox11.Gtk.Box+BoxChild
			this.hbox38 = new global::Gtk.HBox();
			this.hbox38.Name = "hbox38";
			this.hbox38.Spacing = 6;
			// Container child hbox38.Gtk.Box+BoxChild
			this.alignment78 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment78.Name = "alignment78";
			this.hbox38.Add(this.alignment78);
			global::Gtk.Box.BoxChild w279 = ((global::Gtk.Box.BoxChild)(this.hbox38[this.alignment78]));
			w279.Position = 0;
			this.bckuphbox11.Add(this.hbox38);
			global::Gtk.Box.BoxChild w280 = ((global::Gtk.Box.BoxChild)(this.bckuphbox11[this.hbox38]));
			// hbox38 keeps the default expand, and so does hbox37 further on, while the start
			// button does not. Spare width in bckuphbox11 is therefore split equally between the
			// boxes on either side of the button.
			w280.Position = 0;
			// Container child bckuphbox11.Gtk.Box+BoxChild
			this.btnStartRestoreUserData = new global::Gtk.Button();
			this.btnStartRestoreUserData.CanFocus = true;
			this.btnStartRestoreUserData.Name = "btnStartRestoreUserData";
			this.btnStartRestoreUserData.UseUnderline = true;
			// Same flat icon-button construction as the other start buttons, with its image and
			// label left empty in locals.
			this.btnStartRestoreUserData.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w281 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w282 = new global::Gtk.HBox();
			w282.Spacing = 2;
			global::Gtk.Image w283 = new global::Gtk.Image();
			w282.Add(w283);
			global::Gtk.Label w285 = new global::Gtk.Label();
			w282.Add(w285);
			w281.Add(w282);
			this.btnStartRestoreUserData.Add(w281);
			this.bckuphbox11.Add(this.btnStartRestoreUserData);
			global::Gtk.Box.BoxChild w290 = ((global::Gtk.Box.BoxChild)(this.bckuphbox11[this.btnStartRestoreUserData]));
			w290.Position = 1;
			w290.Expand = false;
			w290.Fill = false;
			// Container child bckuphbox11.Gtk.Box+BoxChild
			this.hbox37 = new global::Gtk.HBox();
			this.hbox37.Name = "hbox37";
			this.hbox37.Spacing = 6;
			// Container child hbox37.Gtk.Box+BoxChild
			this.vboxCompatibleDevices = new global::Gtk.VBox();
			this.vboxCompatibleDevices.Name = "vboxCompatibleDevices";
			// vboxCompatibleDevices places a text button between a start-packed spacer at the top
			// and an end-packed spacer at the bottom, and both spacers expand.
			this.vboxCompatibleDevices.Spacing = 6;
			// Container child vboxCompatibleDevices.Gtk.Box+BoxChild
			this.alignment79 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment79.Name = "alignment79";
			this.vboxCompatibleDevices.Add(this.alignment79);
			global::Gtk.Box.BoxChild w291 = ((global::Gtk.Box.BoxChild)(this.vboxCompatibleDevices[this.alignment79]));
			w291.Position = 0;
			// Container child vboxCompatibleDevices.Gtk.Box+BoxChild
			this.btnCompatibleTNDDevices = new global::Gtk.Button();
			this.btnCompatibleTNDDevices.CanFocus = true;
			this.btnCompatibleTNDDevices.Name = "btnCompatibleTNDDevices";
			this.btnCompatibleTNDDevices.UseUnderline = true;
			this.btnCompatibleTNDDevices.Relief = global::Gtk.ReliefStyle.None;
			// This button uses the plain Label property, so GTK creates the label child itself.
			// Xalign and Yalign 0 move that label to the top-left corner of the button's area.
			this.btnCompatibleTNDDevices.Xalign = 0F;
			this.btnCompatibleTNDDevices.Yalign = 0F;
			this.btnCompatibleTNDDevices.Label = global::Mono.Unix.Catalog.GetString("Compatible TND Devices");
			this.vboxCompatibleDevices.Add(this.btnCompatibleTNDDevices);
			global::Gtk.Box.BoxChild w292 = ((global::Gtk.Box.BoxChild)(this.vboxCompatibleDevices[this.btnCompatibleTNDDevices]));
			w292.Position = 1;
			w292.Expand = false;
			w292.Fill = false;
			// Container child vboxCompatibleDevices.Gtk.Box+BoxChild
			this.alignment80 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment80.Name = "alignment80";
			this.vboxCompatibleDevices.Add(this.alignment80);
			global::Gtk.Box.BoxChild w293 = ((global::Gtk.Box.BoxChild)(this.vboxCompatibleDevices[this.alignment80]));
			// PackType.End packs alignment80 from the bottom edge. Together with alignment79 at
			// the top, the two spacers share the box's extra height above and below the button.
			w293.PackType = global::Gtk.PackType.End;
			w293.Position = 2;
			this.hbox37.Add(this.vboxCompatibleDevices);
			global::Gtk.Box.BoxChild w294 = ((global::Gtk.Box.BoxChild)(this.hbox37[this.vboxCompatibleDevices]));
			w294.Position = 0;
			w294.Expand = false;
			w294.Fill = false;
			// Container child hbox37.Gtk.Box+BoxChild
			this.alignment81 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment81.Name = "alignment81";
			this.hbox37.Add(this.alignment81);
			global::Gtk.Box.BoxChild w295 = ((global::Gtk.Box.BoxChild)(this.hbox37[this.alignment81]));
			w295.Position = 1;
			this.bckuphbox11.Add(this.hbox37);
			global::Gtk.Box.BoxChild w296 = ((global::Gtk.Box.BoxChild)(this.bckuphbox11[this.hbox37]));
			w296.Position = 2;
			this.vbox39.Add(this.bckuphbox11);
			global::Gtk.Box.BoxChild w297 = ((global::Gtk.Box.BoxChild)(this.vbox39[this.bckuphbox11]));
			w297.Position = 0;
			w297.Expand = false;
			w297.Fill = false;
			// Container child vbox39.Gtk.Box+BoxChild
			this.hboxAndroidIOS = new global::Gtk.HBox();
			this.hboxAndroidIOS.Name = "hboxAndroidIOS";
			// hboxAndroidIOS centers hbox36 between expanding spacers. hbox36 has no spacing and
			// is not homogeneous, so btnNextAndroid and btnNextiOS sit directly next to each other
			// at their natural widths.
			this.hboxAndroidIOS.Spacing = 6;
			// Container child hboxAndroidIOS.Gtk.Box+BoxChild
			this.bckupalignment27 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment27.Name = "bckupalignment27";
			this.hboxAndroidIOS.Add(this.bckupalignment27);
			global::Gtk.Box.BoxChild w298 = ((global::Gtk.Box.BoxChild)(this.hboxAndroidIOS[this.bckupalignment27]));
			w298.Position = 0;
			// Container child hboxAndroidIOS.Gtk.Box+BoxChild
			this.hbox36 = new global::Gtk.HBox();
			this.hbox36.Name = "hbox36";
			// Container child hbox36.Gtk.Box+BoxChild
			this.btnNextAndroid = new global::Gtk.Button();
			this.btnNextAndroid.CanFocus = true;
			this.btnNextAndroid.Name = "btnNextAndroid";
			this.btnNextAndroid.UseUnderline = true;
			// Both Next buttons use the same flat, centered image-and-label construction as the
			// other icon buttons.
			this.btnNextAndroid.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w299 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w300 = new global::Gtk.HBox();
			w300.Spacing = 2;
			global::Gtk.Image w301 = new global::Gtk.Image();
			w300.Add(w301);
			global::Gtk.Label w303 = new global::Gtk.Label();
			w300.Add(w303);
			w299.Add(w300);
			this.btnNextAndroid.Add(w299);
			this.hbox36.Add(this.btnNextAndroid);
			global::Gtk.Box.BoxChild w308 = ((global::Gtk.Box.BoxChild)(this.hbox36[this.btnNextAndroid]));
			w308.Position = 0;
			w308.Expand = false;
			w308.Fill = false;
			// Container child hbox36.Gtk.Box+BoxChild
			this.btnNextiOS = new global::Gtk.Button();
			this.btnNextiOS.CanFocus = true;
			this.btnNextiOS.Name = "btnNextiOS";
			this.btnNextiOS.UseUnderline = true;
			this.btnNextiOS.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment w309 = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox w310 = new global::Gtk.HBox();
			w310.Spacing = 2;
			global::Gtk.Image w311 = new global::Gtk.Image();
			w310.Add(w311);
			global::Gtk.Label w313 = new global::Gtk.Label();
			w310.Add(w313);
			w309.Add(w310);
			this.btnNextiOS.Add(w309);
			this.hbox36.Add(this.btnNextiOS);
			global::Gtk.Box.BoxChild w318 = ((global::Gtk.Box.BoxChild)(this.hbox36[this.btnNextiOS]));
			w318.Position = 1;
			w318.Expand = false;
			w318.Fill = false;
			this.hboxAndroidIOS.Add(this.hbox36);
			global::Gtk.Box.BoxChild w319 = ((global::Gtk.Box.BoxChild)(this.hboxAndroidIOS[this.hbox36]));
			w319.Position = 1;
			w319.Expand = false;
			w319.Fill = false;
			// Container child hboxAndroidIOS.Gtk.Box+BoxChild
			this.bckupalignment31 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment31.Name = "bckupalignment31";
			this.hboxAndroidIOS.Add(this.bckupalignment31);
			global::Gtk.Box.BoxChild w320 = ((global::Gtk.Box.BoxChild)(this.hboxAndroidIOS[this.bckupalignment31]));
			w320.Position = 2;
			this.vbox39.Add(this.hboxAndroidIOS);
			global::Gtk.Box.BoxChild w321 = ((global::Gtk.Box.BoxChild)(this.vbox39[this.hboxAndroidIOS]));
			w321.Position = 1;
			w321.Expand = false;
			w321.Fill = false;
			this.vboxRestoreUserDataInside.Add(this.vbox39);
			global::Gtk.Box.BoxChild w322 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.vbox39]));
			// The button block is packed without expand or fill, so it keeps its requested height
			// while the alignments around it take any spare height.
			w322.Position = 5;
			w322.Expand = false;
			w322.Fill = false;
			// Container child vboxRestoreUserDataInside.Gtk.Box+BoxChild
			this.lblBtnRestoreUserDataDesc = new global::Gtk.Label();
			this.lblBtnRestoreUserDataDesc.Name = "lblBtnRestoreUserDataDesc";
			this.lblBtnRestoreUserDataDesc.LabelProp = global::Mono.Unix.Catalog.GetString("Restore");
			this.lblBtnRestoreUserDataDesc.Justify = global::Gtk.Justification.Center;
			this.vboxRestoreUserDataInside.Add(this.lblBtnRestoreUserDataDesc);
			global::Gtk.Box.BoxChild w323 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataInside[this.lblBtnRestoreUserDataDesc]));
			w323.Position = 6;
			w323.Expand = false;
			w323.Fill = false;
			this.bckuphbox9.Add(this.vboxRestoreUserDataInside);
			global::Gtk.Box.BoxChild w324 = ((global::Gtk.Box.BoxChild)(this.bckuphbox9[this.vboxRestoreUserDataInside]));
			// The restore column is packed without expand or fill inside bckuphbox9, so
			// bckupalignment18 and bckupalignment20 share the extra width and keep it centered.
			w324.Position = 1;
			w324.Expand = false;
			w324.Fill = false;
			// Container child bckuphbox9.Gtk.Box+BoxChild
			this.bckupalignment20 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment20.Name = "bckupalignment20";
			this.bckuphbox9.Add(this.bckupalignment20);
			global::Gtk.Box.BoxChild w325 = ((global::Gtk.Box.BoxChild)(this.bckuphbox9[this.bckupalignment20]));
			w325.Position = 2;
			this.vboxRestoreUserDataMain.Add(this.bckuphbox9);
			global::Gtk.Box.BoxChild w326 = ((global::Gtk.Box.BoxChild)(this.vboxRestoreUserDataMain[this.bckuphbox9]));
			w326.Position = 1;
			this.vboxToolsContainer.Add(this.vboxRestoreUserDataMain);
			global::Gtk.Box.BoxChild w327 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.vboxRestoreUserDataMain]));
			w327.Position = 5;
			// Container child vboxToolsContainer.Gtk.Box+BoxChild
			this.vboxTaskActive = new global::Gtk.VBox();
			this.vboxTaskActive.Name = "vboxTaskActive";
			// The busy section centers a title, an image and a subtitle in bckupvbox7. Expanding
			// alignments sit above and below that column, and on its left and right in bckuphbox3.
			this.vboxTaskActive.Spacing = 6;
			// Container child vboxTaskActive.Gtk.Box+BoxChild
			this.bckuphbox3 = new global::Gtk.HBox();
			this.bckuphbox3.Name = "bckuphbox3";
			this.bckuphbox3.Spacing = 6;
			// Container child bckuphbox3.Gtk.Box+BoxChild
			this.bckupalignment21 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment21.Name = "bckupalignment21";
			this.bckuphbox3.Add(this.bckupalignment21);
			global::Gtk.Box.BoxChild w328 = ((global::Gtk.Box.BoxChild)(this.bckuphbox3[this.bckupalignment21]));
			w328.Position = 0;
			// Container child bckuphbox3.Gtk.Box+BoxChild
			this.bckupvbox7 = new global::Gtk.VBox();
			this.bckupvbox7.Name = "bckupvbox7";
			this.bckupvbox7.Spacing = 6;
			// Container child bckupvbox7.Gtk.Box+BoxChild
			this.bckupalignment29 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment29.Name = "bckupalignment29";
			this.bckupvbox7.Add(this.bckupalignment29);
			global::Gtk.Box.BoxChild w329 = ((global::Gtk.Box.BoxChild)(this.bckupvbox7[this.bckupalignment29]));
			w329.Position = 0;
			// Container child bckupvbox7.Gtk.Box+BoxChild
			this.lblProcessingTitle = new global::Gtk.Label();
			this.lblProcessingTitle.Name = "lblProcessingTitle";
			this.lblProcessingTitle.LabelProp = global::Mono.Unix.Catalog.GetString("Processing: [something]");
			this.bckupvbox7.Add(this.lblProcessingTitle);
			global::Gtk.Box.BoxChild w330 = ((global::Gtk.Box.BoxChild)(this.bckupvbox7[this.lblProcessingTitle]));
			w330.Position = 1;
			w330.Expand = false;
			w330.Fill = false;
			// Container child bckupvbox7.Gtk.Box+BoxChild
			this.Thinking1 = new global::Gtk.Image();
			this.Thinking1.Name = "Thinking1";
			this.bckupvbox7.Add(this.Thinking1);
			global::Gtk.Box.BoxChild w331 = ((global::Gtk.Box.BoxChild)(this.bckupvbox7[this.Thinking1]));
			w331.Position = 2;
			w331.Expand = false;
			w331.Fill = false;
			// Container child bckupvbox7.Gtk.Box+BoxChild
			this.lblProcessingSubtitle = new global::Gtk.Label();
			this.lblProcessingSubtitle.Name = "lblProcessingSubtitle";
			this.lblProcessingSubtitle.LabelProp = global::Mono.Unix.Catalog.GetString("processing [x] of [y]");
			this.bckupvbox7.Add(this.lblProcessingSubtitle);
			global::Gtk.Box.BoxChild w332 = ((global::Gtk.Box.BoxChild)(this.bckupvbox7[this.lblProcessingSubtitle]));
			w332.Position = 3;
			w332.Expand = false;
			w332.Fill = false;
			// Container child bckupvbox7.Gtk.Box+BoxChild
			this.bckupalignment30 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment30.Name = "bckupalignment30";
			this.bckupvbox7.Add(this.bckupalignment30);
			global::Gtk.Box.BoxChild w333 = ((global::Gtk.Box.BoxChild)(this.bckupvbox7[this.bckupalignment30]));
			w333.Position = 4;
			this.bckuphbox3.Add(this.bckupvbox7);
			global::Gtk.Box.BoxChild w334 = ((global::Gtk.Box.BoxChild)(this.bckuphbox3[this.bckupvbox7]));
			w334.Position = 1;
			w334.Expand = false;
			w334.Fill = false;
			// Container child bckuphbox3.Gtk.Box+BoxChild
			this.bckupalignment22 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment22.Name = "bckupalignment22";
			// Container child bckupalignment22.Gtk.Container+ContainerChild
			this.bckupalignment17 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment17.Name = "bckupalignment17";
			this.bckupalignment22.Add(this.bckupalignment17);
			this.bckuphbox3.Add(this.bckupalignment22);
			global::Gtk.Box.BoxChild w335 = ((global::Gtk.Box.BoxChild)(this.bckuphbox3[this.bckupalignment22]));
			w335.Position = 2;
			this.vboxTaskActive.Add(this.bckuphbox3);
			global::Gtk.Box.BoxChild w336 = ((global::Gtk.Box.BoxChild)(this.vboxTaskActive[this.bckuphbox3]));
			w336.Position = 1;
			// Container child vboxTaskActive.Gtk.Box+BoxChild
			this.bckupalignment19 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.bckupalignment19.Name = "bckupalignment19";
			this.vboxTaskActive.Add(this.bckupalignment19);
			global::Gtk.Box.BoxChild w337 = ((global::Gtk.Box.BoxChild)(this.vboxTaskActive[this.bckupalignment19]));
			// bckuphbox3 and bckupalignment19 both keep the default expand, so they share
			// vboxTaskActive's extra height equally.
			w337.Position = 2;
			this.vboxToolsContainer.Add(this.vboxTaskActive);
			global::Gtk.Box.BoxChild w338 = ((global::Gtk.Box.BoxChild)(this.vboxToolsContainer[this.vboxTaskActive]));
			w338.Position = 6;
			// vboxToolsContainer becomes the bin's single child only after the whole tree under it
			// is built.
			this.Add(this.vboxToolsContainer);
			// ShowAll walks the entire tree and marks every descendant visible, including all six
			// sections at once. Showing a single section therefore means hiding the other
			// containers. The null check skips this when the bin has no child.
			if ((this.Child != null)) {
				this.Child.ShowAll();
			}
			// The bin itself stays hidden, so nothing appears until this widget is shown. Because
			// every child is already visible, a plain Show on the bin is enough to reveal the
			// whole tree.
			this.Hide();
			// Handlers are attached only after every widget exists and every property is set, so
			// none of the construction above runs them. Each radio button has its own Clicked
			// handler. A group change alters the state of two buttons, so a handler that depends
			// on the chosen option can read its button's Active property.
			this.radiobutton1.Clicked += new global::System.EventHandler(this.OnRadiobutton1Clicked);
			this.radiobutton2.Clicked += new global::System.EventHandler(this.OnRadiobutton2Clicked);
			this.radiobutton3.Clicked += new global::System.EventHandler(this.OnRadiobutton3Clicked);
			this.radiobutton4.Clicked += new global::System.EventHandler(this.OnRadiobutton4Clicked);
			this.radiobutton5.Clicked += new global::System.EventHandler(this.OnRadiobutton5Clicked);
			this.radiobutton6.Clicked += new global::System.EventHandler(this.OnRadiobutton6Clicked);
			this.radiobutton7.Clicked += new global::System.EventHandler(this.OnRadiobutton7Clicked);
			// The groups are wired in the order 10 and 11, then 8 and 9. The order does not
			// matter, because each line subscribes to a different button's event.
			this.radiobutton10.Clicked += new global::System.EventHandler(this.OnRadiobutton10Clicked);
			this.radiobutton11.Clicked += new global::System.EventHandler(this.OnRadiobutton11Clicked);
			this.radiobutton8.Clicked += new global::System.EventHandler(this.OnRadiobutton8Clicked);
			this.radiobutton9.Clicked += new global::System.EventHandler(this.OnRadiobutton9Clicked);
			// Besides Clicked, each tool button subscribes to Entered, Left, Pressed and Released,
			// which fire when the pointer enters, the pointer leaves, a mouse button is pressed
			// and a mouse button is released. These four handlers are shared across many buttons,
			// so they can tell buttons apart only through the sender argument.
			this.btnReleaseNotes.Clicked += new global::System.EventHandler(this.OnBtnReleaseNotesClicked);
			this.btnReleaseNotes.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnReleaseNotes.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnReleaseNotes.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnReleaseNotes.Released += new global::System.EventHandler(this.OnBtnReleased);
			// The unpair button gets the same four shared pointer handlers plus its own Clicked
			// handler; each event keeps its own subscriber list, so the order of these lines has
			// no effect.
			this.btnUnpairHD100.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnUnpairHD100.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnUnpairHD100.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnUnpairHD100.Released += new global::System.EventHandler(this.OnBtnReleased);
			this.btnUnpairHD100.Clicked += new global::System.EventHandler(this.OnBtnUnpairHD100Clicked);
			this.btnBackupUserData.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnBackupUserData.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnBackupUserData.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnBackupUserData.Released += new global::System.EventHandler(this.OnBtnReleased);
			this.btnBackupUserData.Clicked += new global::System.EventHandler(this.OnBtnBackupUserDataClicked);
			// For this button Clicked is subscribed before the shared pointer handlers. Since
			// those are different events, this ordering has no effect on when any of them runs.
			this.btnRestoreUserData.Clicked += new global::System.EventHandler(this.OnRestoreUserDataBtnClicked);
			this.btnRestoreUserData.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnRestoreUserData.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnRestoreUserData.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnRestoreUserData.Released += new global::System.EventHandler(this.OnBtnReleased);
			this.btnDevDiagnostics.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnDevDiagnostics.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnDevDiagnostics.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnDevDiagnostics.Released += new global::System.EventHandler(this.OnBtnReleased);
			this.btnDevDiagnostics.Clicked += new global::System.EventHandler(this.OnBtnDevDiagnosticsClicked);
			this.btnSendLogs.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnSendLogs.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnSendLogs.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnSendLogs.Released += new global::System.EventHandler(this.OnBtnReleased);
			this.btnSendLogs.Clicked += new global::System.EventHandler(this.OnBtnSendLogsClicked);
			// The start buttons on the backup and restore sections reuse the same four shared
			// pointer handlers as the main tool buttons, so those handlers also receive these
			// buttons as sender.
			this.btnStartBackupUserData.Clicked += new global::System.EventHandler(this.OnBtnBackupUserData1Clicked);
			this.btnStartBackupUserData.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnStartBackupUserData.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnStartBackupUserData.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnStartBackupUserData.Released += new global::System.EventHandler(this.OnBtnReleased);
			// Changed fires whenever the combo box's active entry changes, including changes made
			// from code, not only choices made by the user.
			this.BackupSelection.Changed += new global::System.EventHandler(this.OnBackupSelectionChanged);
			this.btnStartRestoreUserData.Clicked += new global::System.EventHandler(this.OnBtnRestoreUserData1Clicked);
			this.btnStartRestoreUserData.Entered += new global::System.EventHandler(this.OnBtnEntered);
			this.btnStartRestoreUserData.Left += new global::System.EventHandler(this.OnBtnLeft);
			this.btnStartRestoreUserData.Pressed += new global::System.EventHandler(this.OnBtnPressed);
			this.btnStartRestoreUserData.Released += new global::System.EventHandler(this.OnBtnReleased);
			// btnCompatibleTNDDevices, btnNextAndroid and btnNextiOS each get a dedicated handler
			// for all five events, instead of the shared pointer handlers the other buttons use.
			this.btnCompatibleTNDDevices.Clicked += new global::System.EventHandler(this.OnBtnCompatibleTNDDevicesClicked);
			this.btnCompatibleTNDDevices.Entered += new global::System.EventHandler(this.OnBtnCompatibleTNDDevicesEntered);
			this.btnCompatibleTNDDevices.Left += new global::System.EventHandler(this.OnBtnCompatibleTNDDevicesLeft);
			this.btnCompatibleTNDDevices.Pressed += new global::System.EventHandler(this.OnBtnCompatibleTNDDevicesPressed);
			this.btnCompatibleTNDDevices.Released += new global::System.EventHandler(this.OnBtnCompatibleTNDDevicesReleased);
			this.btnNextAndroid.Clicked += new global::System.EventHandler(this.OnBtnNextAndroidClicked);
			this.btnNextAndroid.Entered += new global::System.EventHandler(this.OnBtnNextAndroidEntered);
			this.btnNextAndroid.Left += new global::System.EventHandler(this.OnBtnNextAndroidLeft);
			this.btnNextAndroid.Pressed += new global::System.EventHandler(this.OnBtnNextAndroidPressed);
			this.btnNextAndroid.Released += new global::System.EventHandler(this.OnBtnNextAndroidReleased);
			this.btnNextiOS.Clicked += new global::System.EventHandler(this.OnBtnNextiOSClicked);
			this.btnNextiOS.Entered += new global::System.EventHandler(this.OnBtnNextiOSEntered);
			this.btnNextiOS.Left += new global::System.EventHandler(this.OnBtnNextiOSLeft);
			this.btnNextiOS.Pressed += new global::System.EventHandler(this.OnBtnNextiOSPressed);
			this.btnNextiOS.Released += new global::System.EventHandler(this.OnBtnNextiOSReleased);
		}
		#endregion Functions -- Private
	}
}
