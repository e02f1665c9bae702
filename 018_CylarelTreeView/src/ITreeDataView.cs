/*
 * Gives a view its own tree node, a list of bitmaps and four image indexes for selected,
 * unselected and expanded states, plus expand and collapse hooks. The Before hooks receive
 * cancellable event arguments.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Cylarel.TreeView
{
    public interface ITreeDataView
    {
        List<Bitmap> ViewImages { get; }

        TreeNode ViewNode { get; }
        int UnselectedImageIndex { get; }
        int SelectedImageIndex { get; }
        int ExpandedUnselectedImageIndex { get; }
        int ExpandedSelectedImageIndex { get; }
        bool IsChildAppended { get; }
                
        void AfterExpand();
        void BeforeExpand(TreeViewCancelEventArgs e);
        void AfterCollapse();
        void BeforeCollapse(TreeViewCancelEventArgs e);
    }
}
