using System.Collections.Generic;
using System.Linq;

namespace ElmeNia.Connectivity.Castor
{
    /// <summary>
    /// The product adaptations of every family, and the one whose phone is connected now.
    /// </summary>
    public class SelectedProduct
    {
        private List<IProduct> products = new List<IProduct>();

        public void Initialize(IEnumerable<IProduct> newProducts)
        {
            products = new List<IProduct>(newProducts);
        }

        /// <summary>
        /// The product whose phone is connected (the first in the list order), or null when none is.
        /// </summary>
        public IProduct Product
        {
            get { return products.FirstOrDefault(product => product.CheckIsConnected()); }
        }
    }
}
