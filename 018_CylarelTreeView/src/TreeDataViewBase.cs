namespace Cylarel.TreeView
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Base panel of the tree views that give their node images as an ArrayList (the License
    /// Generator's): XmlTreeDataViewBase, scrolling, with no images unless a view overrides
    /// ViewImages. The tree gets the same images as bitmaps.
    /// </summary>
    public class TreeDataViewBase : XmlTreeDataViewBase, ITreeDataView
    {
        public TreeDataViewBase()
        {
            this.AutoScroll = true;
            this.Name = "ViewBase";
        }

        public new virtual ArrayList ViewImages
        {
            get { return null; }
        }

        List<Bitmap> ITreeDataView.ViewImages
        {
            get
            {
                if (ViewImages == null)
                    return null;

                List<Bitmap> loImages = new List<Bitmap>();
                foreach (Bitmap loImage in ViewImages)
                    loImages.Add(loImage);
                return loImages;
            }
        }
    }
}
