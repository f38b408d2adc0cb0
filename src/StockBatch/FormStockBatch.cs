/*
 * Builds a stock batch entry form on FormEntity. The product is chosen in a FormManageProducts
 * dialog, whose OnSelect writes the product's UID, name and code into the current batch and
 * refreshes the bound controls.
 */
using System;
using System.Windows.Forms;
using POSApplication.Controls.ParentForms;
using POSApplication.List.Product;

namespace POSApplication.StockBatch
{
    /// <summary>
    /// Adds or edits a stock batch; the product is picked from the product list.
    /// </summary>
    public class FormStockBatch : FormEntity
    {
        private Button buttonProduct;

        public FormStockBatch(string title, EntityPersistanceState entityPersistanceState) : base(title, entityPersistanceState)
        {
            // These boxes are read-only with DataSourceUpdateMode.Never, so they only display the
            // product; DataBindings[0] is the binding AddField made from the property name.
            AddField("Product", new TextBox { ReadOnly = true }, "ProductName").DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            AddField("Product Code", new TextBox { ReadOnly = true }, "ProductCode").DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            buttonProduct = AddField("", new Button { Text = "Select &Product ...", Name = "buttonProduct" }, null);
            AddField("Stock Code", new TextBox(), "StockCode");
            AddField("Batch Code", new TextBox(), "BatchCode");
            // Dates bind through the picker's Value property.
            AddField("Start", new DateTimePicker(), "BatchStartDate", "Value");
            AddField("End", new DateTimePicker(), "BatchEndDate", "Value");
            AddField("Alert Message", new TextBox(), "BatchAlertMessage");
            AddField("Alert Reported", new CheckBox(), "BatchAlertReported", "Checked");
            buttonProduct.Click += buttonProduct_Click;
        }

        private void buttonProduct_Click(object sender, EventArgs e)
        {
            using (FormManageProducts form = new FormManageProducts(true))
            {
                form.OnSelect += FormManageProducts_OnSelect;
                // The dialog is modal; the handler is removed once it closes, and the using block
                // disposes it.
                form.ShowDialog(this);
                form.OnSelect -= FormManageProducts_OnSelect;
            }
        }

        private void FormManageProducts_OnSelect(object product)
        {
            var batch = (IDataAccess.Models.StockBatch)bindingSourceEntity.Current;
            batch.ProductID = ((IDataAccess.Models.AdapterType.Product)product).UID;
            batch.ProductName = ((IDataAccess.Models.AdapterType.Product)product).Name;
            batch.ProductCode = ((IDataAccess.Models.AdapterType.Product)product).Code;
            // The batch is changed directly, so ResetBindings makes every bound control read its
            // value again, and the product boxes show the new name and code.
            bindingSourceEntity.ResetBindings(false);
        }
    }
}
