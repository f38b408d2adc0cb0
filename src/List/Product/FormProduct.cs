/*
 * Builds a product entry form on FormEntity with bound text boxes, three lookup boxes and check
 * boxes, plus an unbound picture box and button. The button encodes the current product's Code as
 * a Code 39 barcode image. SetPicture then both shows that image and stores it in the product as
 * PNG bytes, so the picture reaches the product without a data binding.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using POSApplication.Controls.ParentForms;

namespace POSApplication.List.Product
{
    /// <summary>
    /// Adds or edits a product; the list window fills the category, manufacturer and color
    /// lists. The barcode of the product code can be made its picture.
    /// </summary>
    public class FormProduct : FormEntity
    {
        internal ComboBox comboBoxCategory;
        internal ComboBox comboBoxManufacturer;
        internal ComboBox comboBoxColor;
        internal Button buttonGenerateBarCode;
        internal PictureBox pictureBoxProduct;

        public FormProduct(string title, EntityPersistanceState entityPersistanceState) : base(title, entityPersistanceState)
        {
            AddField("Name", new TextBox(), "Name");
            AddField("Second Title", new TextBox(), "SecondTitle");
            AddField("Description", new TextBox(), "Description");
            AddField("Reference", new TextBox(), "Reference");
            AddField("Code", new TextBox(), "Code");
            AddField("Sales Price", new TextBox(), "SalesPrice");
            AddField("Purchase Cost", new TextBox(), "PurchaseCost");
            AddField("Commission", new TextBox(), "Commission");
            AddField("Discount", new TextBox(), "Discount");
            AddField("Published Price", new TextBox(), "PublishedPrice");
            AddField("Sales Tax Rate", new TextBox(), "SalesTaxRate");
            AddField("Income Tax Rate", new TextBox(), "IncomeTaxRate");
            AddField("Further Tax", new TextBox(), "FurtherTax");
            comboBoxCategory = AddLookup("Category", "Category");
            comboBoxManufacturer = AddLookup("Manufacturer", "Manufacturer");
            comboBoxColor = AddLookup("Color", "Color");
            AddField("Published", new CheckBox(), "Published", "Checked");
            AddField("Top", new CheckBox(), "Top", "Checked");
            AddField("Favourite", new CheckBox(), "Favourite", "Checked");
            // A null property name leaves the picture box and the button unbound; the picture
            // reaches the product only through SetPicture.
            pictureBoxProduct = AddField("Picture", new PictureBox { Height = 80, SizeMode = PictureBoxSizeMode.Zoom }, null);
            buttonGenerateBarCode = AddField("", new Button { Text = "&Barcode Picture" }, null);
            buttonGenerateBarCode.Click += buttonGenerateBarCode_Click;
        }

        private void buttonGenerateBarCode_Click(object sender, EventArgs e)
        {
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.CODE_39 };
            // The code is read from the bound product, not from the text box, and Current must be
            // a Product or the cast throws.
            SetPicture(writer.Write(((IDataAccess.Models.AdapterType.Product)bindingSourceEntity.Current).Code));
        }

        /// <summary>
        /// Shows the picture and keeps it in the product as PNG bytes.
        /// </summary>
        private void SetPicture(Image image)
        {
            pictureBoxProduct.Image = image;
            using (var stream = new MemoryStream())
            {
                // The image is saved as PNG whatever its source, and ToArray copies the bytes,
                // which replace the whole Picture before the stream is disposed.
                image.Save(stream, ImageFormat.Png);
                ((IDataAccess.Models.AdapterType.Product)bindingSourceEntity.Current).Picture = stream.ToArray();
            }
        }
    }
}
