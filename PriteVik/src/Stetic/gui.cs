/*
 * Support classes for designer-built GTK code. Gui.Initialize only sets a static flag on its first
 * call. BinContainer makes a bin take its child's size request and pass its allocation to the
 * child. IconLoader tries a stock icon, then a theme icon, then a drawn placeholder, and
 * ActionGroups resolves every lookup to null.
 */
namespace Stetic {
    using System;
    using Gtk;
    using Gdk;
    
    internal class Gui {
        
        /// <summary>
        /// Becomes true on the first Initialize call and is never reset.
        /// </summary>
        private static bool initialized = false;
        
        internal static void Initialize(Widget iconRenderer) {
            if ((Gui.initialized == false)) {
                Gui.initialized = true;
            }
        }
    }
    
    internal class BinContainer {
        
        /// <summary>
        /// A Gtk.Bin subclass has no size logic of its own: the bin asks for its child's size and
        /// hands its whole allocation to the child.
        /// </summary>
        public static void Attach(Gtk.Bin bin) {
            bin.SizeRequested += delegate(object sender, Gtk.SizeRequestedArgs args) {
                // With no child, the requisition is left as the handler received it.
                if ((bin.Child != null)) {
                    args.Requisition = bin.Child.SizeRequest();
                }
            };
            bin.SizeAllocated += delegate(object sender, Gtk.SizeAllocatedArgs args) {
                if ((bin.Child != null)) {
                    bin.Child.SizeAllocate(args.Allocation);
                }
            };
        }
    }
    
    internal class IconLoader {
        
        /// <summary>
        /// Tries the widget's stock rendering first; a null result falls through to the icon theme.
        /// </summary>
        public static Gdk.Pixbuf LoadIcon(Gtk.Widget widget, string name, Gtk.IconSize size) {
            Gdk.Pixbuf pixbuf = widget.RenderIcon(name, size, null);
            if ((pixbuf != null)) {
                return pixbuf;
            }
            int w;
            int h;
            // Converts the IconSize to pixels. Only the width is used afterward, so the
            // placeholder is a w-by-w square.
            Icon.SizeLookup(size, out w, out h);
            try {
                return IconTheme.Default.LoadIcon(name, w, (IconLookupFlags)0);
            }
            catch (System.Exception) {
                // Retries once with the missing-image name. If that load also throws, the
                // recursive call lands here with the matching name and draws the placeholder, so
                // recursion stops at depth one.
                if ((name != "gtk-missing-image")) {
                    return IconLoader.LoadIcon(widget, "gtk-missing-image", size);
                }
                // Draws a white square, a black one-pixel border and a red X inset by w/4. For
                // w=16 the diagonals run from (4,4) to (11,11) and from (11,4) to (4,11).
                Gdk.Pixmap pixmap = new Gdk.Pixmap(Gdk.Screen.Default.RootWindow, w, w);
                Gdk.GC gc = new Gdk.GC(pixmap);
                gc.RgbFgColor = new Gdk.Color(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
                pixmap.DrawRectangle(gc, true, 0, 0, w, w);
                gc.RgbFgColor = new Gdk.Color(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
                pixmap.DrawRectangle(gc, false, 0, 0, (w - 1), (w - 1));
                gc.SetLineAttributes(3, Gdk.LineStyle.Solid, Gdk.CapStyle.Round, Gdk.JoinStyle.Round);
                gc.RgbFgColor = new Gdk.Color(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
                pixmap.DrawLine(gc, (w / 4), (w / 4), ((w - 1) 
                                - (w / 4)), ((w - 1) 
                                - (w / 4)));
                pixmap.DrawLine(gc, ((w - 1) 
                                - (w / 4)), (w / 4), (w / 4), ((w - 1) 
                                - (w / 4)));
                return Gdk.Pixbuf.FromDrawable(pixmap, pixmap.Colormap, 0, 0, 0, 0, w, w);
            }
        }
    }
    
    internal class ActionGroups {
        
        public static Gtk.ActionGroup GetActionGroup(System.Type type) {
            // Resolves by the type's full name through the string overload.
            return Stetic.ActionGroups.GetActionGroup(type.FullName);
        }
        
        /// <summary>
        /// Returns null for every name, so callers must handle a missing group.
        /// </summary>
        public static Gtk.ActionGroup GetActionGroup(string name) {
            return null;
        }
    }
}
