using System.Drawing;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    /// <summary>
    /// The product's picture from a product-support file; empty when the file gave none.
    /// </summary>
    public class TplProductImageInfo
    {
        public TplProductImageInfo()
        {
        }

        public TplProductImageInfo(Bitmap image)
        {
            Image = image;
        }

        public Bitmap Image { get; private set; }
    }
}
