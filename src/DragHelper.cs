using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Resources;

namespace AsmUp
{
    public class DragHelper
    {
        /// <summary>
        /// Holds the Tag of the item being dragged; drop targets read it instead of the bitmap
        /// passed to DoDragDrop.
        /// </summary>
        public static object dragedObject = null;

        //Initialize system drag functionality
        [DllImport("comctl32.dll")]
        public static extern bool InitCommonControls( );

        // Maintain the dragging state and perform the dragging of an image across the screen.
        [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
        public static extern bool ImageList_BeginDrag(
            IntPtr himlTrack,          // image list handle                 
            int iTrack,                // index of the image in the image list
            int dxHotspot,             // default location of mouse cursor
            int dyHotspot );           // default location of mouse cursor

        //Move the image while dragging.  This is nacessary when the WM_QUERYCONTINUEDRAG appears
        [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
        public static extern bool ImageList_DragMove(int x, int y);

        //End the dragging image.
        [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
        public static extern void ImageList_EndDrag( );

        //Locks updates during a dragging operation to the specified window
        [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
        public static extern bool ImageList_DragEnter(
            IntPtr hwndLock,    // handle of the window to lock updates
            int x,       // drag starting position
            int y        // drag starting position
            );

        //Unlocks the window updates so that a dragging image can be moved to 
        // a new position within the window.
        [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
        public static extern bool ImageList_DragLeave(
            IntPtr hwndLock     // handle to the window that has updates locked 
            );

        [DllImport("comctl32.DLL", CharSet=CharSet.Auto)]
        public static extern bool ImageList_DragShowNolock(
            bool fShow // show/hide drag image
            );

        /// <summary>
        /// Runs once before any member is used so the common-controls drag functions are available.
        /// </summary>
        static DragHelper()
        {
            InitCommonControls();
        }

        public static void ActivateDragForTree(ItemDragEventArgs e, TreeView tree)
        {
            //Select the node we're about to drag over
            TreeNode tn = (TreeNode)e.Item;
            // Selecting the node first makes the dragged item also the selected one.
            tree.SelectedNode = tn;
            dragedObject = tn.Tag;
            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            // The image is widened by the tree indent to make room for the icon drawn at x=0
            // before the text.
            il.ImageSize = new Size(tn.Bounds.Size.Width + tree.Indent, tn.Bounds.Height);
            //Draw the node into the imagelist object as the drag image
            Rectangle r = tn.Bounds;
            //															   add a little padding
            Bitmap bm = new Bitmap(r.Width + tree.Indent, tn.Bounds.Height);
            Graphics gr = Graphics.FromImage(bm);
            SolidBrush brush = new SolidBrush(tree.ForeColor);
            //draw the node into the bitmap
            gr.DrawImage(tree.ImageList.Images[tn.ImageIndex], 0, 0);
            gr.DrawString(tn.Text ,
                          tree.Font ,
                          brush, 
                          tree.Indent ,
                          1.0f);
            brush.Dispose();
            gr.Dispose();
            il.Images.Add(bm);
            int xoffset = 0;
            int yoffset = 0;
            // With both offsets at 0 the cursor hotspot sits on the image's top-left corner.
            if (ImageList_BeginDrag(il.Handle, 0, xoffset, yoffset))
            {
                //Start the drag-and-drop operation with a cursor of the drag image
                tree.DoDragDrop(bm, DragDropEffects.Move);
                ImageList_EndDrag();
            }
            il.Dispose();
            bm.Dispose();
        }

        /// <summary>
        /// Same as the tree variant, but for ListView items with small images; the text starts at
        /// x=16, the width of a small icon.
        /// </summary>
        public static void ActivateDragForListSmallImages(ItemDragEventArgs e, ListView lv)
        {
            //Select the node we're about to drag over
            ListViewItem lvi = (ListViewItem)e.Item;
            lvi.Selected = true;
            dragedObject = lvi.Tag;
            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.ImageSize = new Size(lvi.Bounds.Size.Width, lvi.Bounds.Height);
            //Draw the node into the imagelist object as the drag image
            Rectangle r = lvi.Bounds;
            //															   add a little padding
            Bitmap bm = new Bitmap(r.Width, lvi.Bounds.Height);
            Graphics gr = Graphics.FromImage(bm);
            SolidBrush brush = new SolidBrush(lvi.ForeColor);
            //draw the node into the bitmap
            gr.DrawImage(lv.SmallImageList.Images[lvi.ImageIndex], 0, 0);
            gr.DrawString(lvi.Text,
                          lv.Font,
                          brush,
                          16.0f,
                          1.0f);
            brush.Dispose();
            gr.Dispose();
            il.Images.Add(bm);
            int xoffset = 0;
            int yoffset = 0;
            if (ImageList_BeginDrag(il.Handle, 0, xoffset, yoffset))
            {
                //Start the drag-and-drop operation with a cursor of the drag image
                lv.DoDragDrop( bm , DragDropEffects.Move );
                ImageList_EndDrag();
            }
            il.Dispose();
            bm.Dispose();
        }
    }
}
