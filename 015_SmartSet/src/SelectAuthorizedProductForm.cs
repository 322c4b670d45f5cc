using System.Collections.Generic;
using System.Windows.Forms;
using AccessRight;

namespace SmartSet
{
    /// <summary>
    /// Picks one of the products the user is authorized for; OK leaves its code in productCode.
    /// </summary>
    public class SelectAuthorizedProductForm : Form
    {
        public string productCode = "";
        private readonly ListBox lb_Products = new ListBox();

        public SelectAuthorizedProductForm(List<ProductClass> products)
        {
            Text = "Product";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 260);
            lb_Products.SetBounds(10, 10, 280, 200);
            if (products != null)
                foreach (ProductClass product in products)
                    lb_Products.Items.Add(product.productName + " (" + product.productCode + ")");
            Button ok = new Button { Text = "OK", Left = 120, Top = 222, Width = 80 };
            Button cancel = new Button { Text = "Cancel", Left = 210, Top = 222, Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                if (lb_Products.SelectedIndex < 0)
                    return;
                productCode = products[lb_Products.SelectedIndex].productCode;
                DialogResult = DialogResult.OK;
            };
            lb_Products.DoubleClick += (s, e) => ok.PerformClick();
            if (lb_Products.Items.Count > 0)
                lb_Products.SelectedIndex = 0;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { lb_Products, ok, cancel });
        }
    }
}
