/*
 * Lists, edits and deletes products in a paged grid by talking to product, category, manufacturer,
 * colour and export services through lazily created WCF clients, and can also act as a product
 * picker. Service calls are asynchronous: UI handlers call ShowProcessing and send a request, and
 * the replies come back through the client events, which hide the indicator and marshal grid
 * updates onto the UI thread with BeginInvoke. Load fills three lookup lists that the add and edit
 * forms bind to their combo boxes, and saving from such a form returns through Form_OnSave, which
 * fills derived fields and sends a create or update. The fields form, m_SavedProductName,
 * m_DeletedProduct and m_SavedDialogResult carry state from a request to its reply, and each holds
 * only the latest one. The barcode button renders product codes as Code 39 images into a report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.Configuration;
using System.IO;
using WindnTrees.ICRUDS;
using WindnTrees.ICRUDS.Extension;
using POSApplication.Controls;
using POSApplication.Controls.ParentForms;
using IDataAccess.Models.AdapterType;
using IDataAccess.Models;

using ZXing;
using Microsoft.Reporting.WinForms;

namespace POSApplication.List.Product
{
   using Product = IDataAccess.Models.AdapterType.Product;
   using Color = IDataAccess.Models.Color;

   public partial class FormManageProducts : FormManage
   {
      /// <summary>
      /// True only when the bool constructor is called with true; Load reads it to switch the grid
      /// into picker mode with Enter-key selection.
      /// </summary>
      private bool SelectionForm = false;

      /// <summary>
      /// A call with no arguments binds here, because C# prefers the overload that needs no default
      /// values, so the form opens in normal manage mode.
      /// </summary>
      public FormManageProducts()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Picker mode: besides the titles, the flag filters and the publish buttons are disabled.
      /// The flag boxes stay unchecked, so every search then sends all three flags as no. Load
      /// hides the edit, delete and barcode buttons later.
      /// </summary>
      public FormManageProducts(bool selectionForm = false)
      {
         SelectionForm = selectionForm;
         InitializeComponent();
         if (selectionForm)
         {
            this.Text = "Product Selection Form";
            labelFormTitle.Text = "Select Product";
            checkBoxFavourite.Enabled = false;
            checkBoxTop.Enabled = false;
            checkBoxPublished.Enabled = false;
            buttonPublishAllProducts.Enabled = false;
            buttonUnPublishAllProducts.Enabled = false;
         }

      }

      /// <summary>
      /// Prefills the keyword box without running a search; SelectionForm stays false, and the
      /// first List call sends this text.
      /// </summary>
      public FormManageProducts(string keyword = null)
      {
         InitializeComponent();
         textBoxKeyword.Text = keyword; 
      }


      #region Category Service
      /// <summary>
      /// Category replies are appended and the list is never cleared; Add and Edit bind each
      /// product form's category combo box to this same instance.
      /// </summary>
      List<Category> categories = new List<Category>();
      private WCFServiceClient<Category> m_CategoryWCFServiceClient = null;
      /// <summary>
      /// Creates the category client on first use and caches it, so its handlers are attached only
      /// once. With the DataSecurity setting true a session client is built, and when the
      /// authorized client has Override set it also sends an Authenticate call keyed by the Windows
      /// user name. Boolean.Parse throws if the setting is missing or is not true or false.
      /// </summary>
      private WCFServiceClient<Category> CategoryWCFServiceClient()
      {
         if (m_CategoryWCFServiceClient == null)
         {
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
               m_CategoryWCFServiceClient = new WCFSessionServiceClient<Category>(
               ChannelsAndBindings<Category>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/category", false)));
               if (FormApplication.m_AuthorizedClient != null) if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false) m_CategoryWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
            }
            else m_CategoryWCFServiceClient = new WCFServiceClient<Category>(
               ChannelsAndBindings<Category>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/category", false)));
            m_CategoryWCFServiceClient.OnMessage += new ObjectParamDelegate(M_CategoryWCFServiceClient_OnMessage);
            m_CategoryWCFServiceClient.OnContentObjectList += new WCFServiceClient<Category>.ContentObjectListDelegate(M_CategoryWCFServiceClient_OnContentObjectList);

         }
         return m_CategoryWCFServiceClient;
      }

      /// <summary>
      /// Reply to the ListAsync call from Load: hides the indicator Load showed and appends the
      /// received categories. A null list adds nothing.
      /// </summary>
      private void M_CategoryWCFServiceClient_OnContentObjectList(List<Category> contentObjectList, MethodEventArgs eventArgs)
      {
         this.HideProcessing();
         if (contentObjectList != null)
         {
            foreach (Category item in contentObjectList)
            {
               categories.Add(item);
            }
         }
      }

      void M_CategoryWCFServiceClient_OnMessage(object message)
      {
         DisplayStatus(message);
      }


      #endregion

      #region Manufacturer Service
      /// <summary>
      /// Manufacturer counterpart of categories, filled and bound to the product forms the same
      /// way.
      /// </summary>
      List<Manufacturer> manufacturers = new List<Manufacturer>();
      private WCFServiceClient<Manufacturer> m_ManufacturerWCFServiceClient = null;
      /// <summary>
      /// Same lazy, cached construction as the category client, against the lists/manufacturer
      /// address.
      /// </summary>
      private WCFServiceClient<Manufacturer> ManufacturerWCFServiceClient()
      {
         if (m_ManufacturerWCFServiceClient == null)
         {
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
               m_ManufacturerWCFServiceClient = new WCFSessionServiceClient<Manufacturer>(
               ChannelsAndBindings<Manufacturer>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/manufacturer", false)));
               if (FormApplication.m_AuthorizedClient != null) if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false) m_ManufacturerWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
            }
            else m_ManufacturerWCFServiceClient = new WCFServiceClient<Manufacturer>(
               ChannelsAndBindings<Manufacturer>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/manufacturer", false)));
            m_ManufacturerWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ManufacturerWCFServiceClient_OnMessage);
            m_ManufacturerWCFServiceClient.OnContentObjectList += new WCFServiceClient<Manufacturer>.ContentObjectListDelegate(M_ManufacturerWCFServiceClient_OnContentObjectList);

         }
         return m_ManufacturerWCFServiceClient;
      }

      /// <summary>
      /// Appends the manufacturers returned for the Load request; a null list adds nothing.
      /// </summary>
      private void M_ManufacturerWCFServiceClient_OnContentObjectList(List<Manufacturer> contentObjectList, MethodEventArgs eventArgs)
      {
         this.HideProcessing();
         if (contentObjectList != null)
         {
            foreach (Manufacturer item in contentObjectList)
            {
               manufacturers.Add(item);
            }
         }
      }

      void M_ManufacturerWCFServiceClient_OnMessage(object message)
      {
         DisplayStatus(message);
      }


      #endregion

      #region Color Service
      /// <summary>
      /// Colour lookup list; Color here is IDataAccess.Models.Color through the alias above, not
      /// System.Drawing.Color.
      /// </summary>
      List<Color> colors = new List<Color>();
      private WCFServiceClient<Color> m_ColorWCFServiceClient = null;
      /// <summary>
      /// Same lazy, cached construction as the category client, against the lists/color address.
      /// </summary>
      private WCFServiceClient<Color> ColorWCFServiceClient()
      {
         if (m_ColorWCFServiceClient == null)
         {
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
               m_ColorWCFServiceClient = new WCFSessionServiceClient<Color>(
               ChannelsAndBindings<Color>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/color", false)));
               if (FormApplication.m_AuthorizedClient != null) if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false) m_ColorWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
            }
            else m_ColorWCFServiceClient = new WCFServiceClient<Color>(
               ChannelsAndBindings<Color>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("lists/color", false)));
            m_ColorWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ColorWCFServiceClient_OnMessage);
            m_ColorWCFServiceClient.OnContentObjectList += new WCFServiceClient<Color>.ContentObjectListDelegate(M_ColorWCFServiceClient_OnContentObjectList);

         }
         return m_ColorWCFServiceClient;
      }

      private void M_ColorWCFServiceClient_OnContentObjectList(List<Color> contentObjectList, MethodEventArgs eventArgs)
      {
         this.HideProcessing();
         if (contentObjectList != null)
         {
            foreach (Color item in contentObjectList)
            {
               colors.Add(item);
            }
         }
      }

      void M_ColorWCFServiceClient_OnMessage(object message)
      {
         DisplayStatus(message);
      }


      #endregion
      #region WCF Call Setup
      /// <summary>
      /// Product client shared by every list, create, update, delete and publish call;
      /// ProductWCFServiceClient builds it once.
      /// </summary>
      private WCFServiceClient<Product> m_ProductWCFServiceClient = null;
      // The record sent for deletion, removed from the grid when its reply arrives.
      private Product m_DeletedProduct = null;
      /// <summary>
      /// Beyond the lookup pattern it subscribes OnObject and OnContentObject, whose handlers
      /// report failures and pass successful replies on to UpdateGridView.
      /// </summary>
      private WCFServiceClient<Product> ProductWCFServiceClient()
      {
         if (m_ProductWCFServiceClient == null)
         {
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
               m_ProductWCFServiceClient = new WCFSessionServiceClient<Product>(
               ChannelsAndBindings<Product>.GetTCPSessionChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)));
               if (FormApplication.m_AuthorizedClient != null) if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false) m_ProductWCFServiceClient.MethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate");
            }
            else m_ProductWCFServiceClient = new WCFServiceClient<Product>(
               ChannelsAndBindings<Product>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress("inventory/product", false)));
            m_ProductWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ProductWCFServiceClient_OnMessage);
            m_ProductWCFServiceClient.OnObject += new WCFServiceClient<Product>.ObjectDelegate(M_ProductWCFServiceClient_OnObject);
            m_ProductWCFServiceClient.OnContentObject += new WCFServiceClient<Product>.ContentObjectDelegate(M_ProductWCFServiceClient_OnContentObject);
            m_ProductWCFServiceClient.OnContentObjectList += new WCFServiceClient<Product>.ContentObjectListDelegate(M_ProductWCFServiceClient_OnContentObjectList);

         }
         return m_ProductWCFServiceClient;
      }

      #region Object methods
      /// <summary>
      /// A failure is reported on the open product form, if any, and on this form. On success, a
      /// MethodSearchObject reply whose target is ListTotal (sent by List and
      /// FormManager_OnSizeChange) goes to GenerateLists. Other replies, such as
      /// PublishAllProducts, only reach UpdateGridView, which acts on deletes alone, so publishing
      /// does not reload the grid.
      /// </summary>
      void M_ProductWCFServiceClient_OnObject(object contentObject, MethodEventArgs eventArgs)
      {
         this.HideProcessing();
         if (eventArgs.Exception)
         {
            if (form != null) form.DisplayStatus(new ActionMessage { Message = String.Format("Failed: {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
            DisplayStatus(new ActionMessage { Message = String.Format("Error occured while saving or processing data. {0}",eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
         }
         else
         {
            if (eventArgs.MethodType == MethodType.MethodSearchObject)
            {
               if (eventArgs.MethodInput.Target.Equals("ListTotal"))
               {
                  GenerateLists(contentObject);
               }
            }
            UpdateGridView(eventArgs);
         }
      }

      #endregion
      #region Message Method
      /// <summary>
      /// Status messages are mirrored to the open product form unless it has already been disposed,
      /// which happens once the user closes it.
      /// </summary>
      void M_ProductWCFServiceClient_OnMessage(object message)
      {
         DisplayStatus(message);
         if (form != null)
         {
            if (!form.IsDisposed)
            {
               form.DisplayStatus(message);
            }
         }
      }
      #endregion

      #region Content List Methods
      /// <summary>
      /// Page reply from ListAsync. Products without a picture get the PNG bytes of image 0 of
      /// imageListProducts, so the frozen image column has something to draw. The list is then
      /// rebound through UpdateList.
      /// </summary>
      private void M_ProductWCFServiceClient_OnContentObjectList(List<Product> contentObjectList, MethodEventArgs eventArgs)
      {
         this.HideProcessing();
         if (contentObjectList != null)
         {
            foreach (Product item in contentObjectList)
            {
               if (item.Picture == null)
               {
                  using (MemoryStream ms = new MemoryStream())
                  {
                     imageListProducts.Images[0].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                     item.Picture = ms.GetBuffer();
                  }
               }
            }
            UpdateList(contentObjectList.ToList<object>());
         }
      }
      /// <summary>
      /// Must run on the UI thread: from a service callback thread it re-posts itself with
      /// BeginInvoke and returns. The grid's columns are fixed in the designer with
      /// AutoGenerateColumns off, so the new list only needs objects with the bound property names.
      /// A null list leaves the grid as it was.
      /// </summary>
      protected override void UpdateList(List<object> contentObjectList)
      {
         if (this.InvokeRequired)
         {
            this.BeginInvoke(new ListParamDelegate(UpdateList), new object[]{ contentObjectList});
         }
         else
         {
            if (contentObjectList != null)
            {
               bindingSourceGridView.DataSource = null;
               bindingSourceGridView.DataSource = contentObjectList;
               dataGridViewProducts.Focus();

            }
         }

      }

      #endregion

      #region Content Method
      /// <summary>
      /// Handles entity replies. After a successful Create it may export the new product, then
      /// resets the open product form, and finally passes the reply to UpdateGridView.
      /// </summary>
      void M_ProductWCFServiceClient_OnContentObject(Product contentObject, MethodEventArgs eventArgs)
      {
         this.HideProcessing();
         if (eventArgs.Exception)
         {
            if (form != null) form.DisplayStatus(new ActionMessage { Message = String.Format("Failed: {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
            DisplayStatus(new ActionMessage { Message = String.Format("Error occured while saving or processing data. {0}", eventArgs.ExceptionMessage), MethodType = eventArgs.MethodType });
         }
         else
         {
            if (eventArgs.MethodType == MethodType.Create)
            {
               #region Export WCF service setup
               // With AutoExport true, the new product's UID is sent to the export service's Save
               // method under the Subscription key; otherwise the block is skipped. Boolean.Parse
               // throws if the setting is absent.
               if (Boolean.Parse(ConfigurationManager.AppSettings["AutoExport"]))
               {
                  try
                  {
                     this.ShowProcessing();
                     // Begin/End pair: the begin call returns at once, and EndMethodSearchObject
                     // below returns the result after the wait loop sees it complete.
                     IAsyncResult result = ExportWCFServiceClient().BeginMethodSearchObject(new SearchInput()
                     {
                        key = ConfigurationManager.AppSettings["Subscription"],
                        keywords = new List<SearchField>() { new SearchField() 
                           { field = "Product" }, },
                        source = contentObject.UID.ToString()
                     }, 
                        "Save", null, null);

                     SetStatus("Exporting ...");
                     // Polls every 10 ms while DoEvents keeps the window painting; other UI
                     // events, including another save, can run during this wait.
                     while (!result.IsCompleted)
                     {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                     }

                     // The reply is cast straight to int, so a result of any other type ends in
                     // the catch below and is reported as the service being unavailable.
                     int exportTotal = (int)ExportWCFServiceClient().EndMethodSearchObject(result);
                     //export complete
                     this.HideProcessing();
                     SetStatus(String.Format("Export Complete. {0} records were exported.", exportTotal));
                  }
                  catch (Exception ex)
                  {
                     // An export failure is only shown on the status line; the product was already
                     // created, and the grid update below still runs.
                     this.HideProcessing();
                     SetStatus(String.Format("Service is not available or busy. {0}", ex.Message));
                  }
               }
               #endregion
               if (form != null)
               {
                  form.Reset();
               }
            }
            UpdateGridView(eventArgs);
         }

      }
      #endregion

      /// <summary>
      /// Closes the channel factories when the form closes. The product client goes through its
      /// accessor, cast to the session type when DataSecurity is true, so it is created here if no
      /// call made one. The other clients use ?. and are closed only if they were ever created.
      /// </summary>
      protected override void OnFormClosing()
      {
         if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            ((WCFSessionServiceClient<Product>)ProductWCFServiceClient()).FactoryService.Close();
         else
            ProductWCFServiceClient().FactoryService.Close();
         m_CategoryWCFServiceClient?.FactoryService.Close();
         m_ManufacturerWCFServiceClient?.FactoryService.Close();
         m_ColorWCFServiceClient?.FactoryService.Close();
         // The export client was built from an async channel factory, so FactoryServiceAsync is
         // the factory closed for it.
         m_ExportWCFServiceClient?.FactoryServiceAsync.Close();
      }

      #endregion PRODUCT

      #region EXPORT

      private WCFServiceClient<SearchInput> m_ExportWCFServiceClient = null;
      /// <summary>
      /// Built like the other clients but from async channel factories. Its Authenticate call uses
      /// Begin/End and blocks on EndMethodSearchObject until the service answers. Only OnMessage is
      /// subscribed, because callers read the export result directly from EndMethodSearchObject.
      /// </summary>
      private WCFServiceClient<SearchInput> ExportWCFServiceClient()
      {

         if (m_ExportWCFServiceClient == null)
         {
            if (Boolean.Parse(ConfigurationManager.AppSettings["DataSecurity"]))
            {
               m_ExportWCFServiceClient = new WCFSessionServiceClient<SearchInput>(
               ChannelsAndBindings<SearchInput>.GetTCPSessionChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data", false)));
               if (FormApplication.m_AuthorizedClient != null)
                  if (FormApplication.m_AuthorizedClient.Override.HasValue ? FormApplication.m_AuthorizedClient.Override.Value : false)
                  {
                     IAsyncResult result = m_ExportWCFServiceClient.BeginMethodSearchObject(new SearchInput() { key = Environment.UserName }, "Authenticate", null, null);
                     m_ExportWCFServiceClient.EndMethodSearchObject(result);
                  }

            }
            else
               m_ExportWCFServiceClient = new WCFServiceClient<SearchInput>(
               ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data", false)));
            m_ExportWCFServiceClient.OnMessage += new ObjectParamDelegate(M_ExportWCFServiceClient_OnMessage);

         }
         return m_ExportWCFServiceClient;
      }

      /// <summary>
      /// Export messages go to the status line only, not to the product form.
      /// </summary>
      void M_ExportWCFServiceClient_OnMessage(object message)
      {
         SetStatus(message);
      }
      #endregion EXPORT 


      /// <summary>
      /// Public entry for running a search with a given keyword from another thread or form. It
      /// marshals onto the UI thread, casts the keyword to string (any other type throws
      /// InvalidCastException) and then runs List.
      /// </summary>
      public void Find(object keyword)
      {
         if (this.InvokeRequired)
         {
            this.BeginInvoke(new ObjectParamDelegate(Find), new object[] { keyword });
         }
         else
         {
            textBoxKeyword.Text = (String)keyword;
            List(null);
         }

      }

      /// <summary>
      /// Opens a non-modal create form over a fresh product whose sales price, commission, taxes
      /// and stock start at zero. The form is kept in the form field so that service replies can
      /// report to it and reset it, and Form_OnSave later reads its combo boxes.
      /// </summary>
      protected override void Add(object argument = null)
      {
         form = new FormProduct("Add Product", EntityPersistanceState.Create);
         BindingSource bindingSource = form.BindingSource;
         Product product = new Product { };

         product.SalesPrice = 0M;
         product.Commission = 0M;
         product.IncomeTax = 0M;
         product.SalesTax = 0M;
         product.StockLevel = 0;
         bindingSource.DataSource = product;

         form.OnSave += new DelegateSaveEntity(Form_OnSave);
         form.FormClosing += new FormClosingEventHandler(Form_FormClosing);
         //populate category data source
         form.comboBoxCategory.DataSource = categories;
         form.comboBoxCategory.DisplayMember = "Name";
         //populate manufacturer data source
         form.comboBoxManufacturer.DataSource = manufacturers;
         form.comboBoxManufacturer.DisplayMember = "Name";
         //populate color data source
         form.comboBoxColor.DataSource = colors;
         form.comboBoxColor.DisplayMember = "Name";
         form.Show();
      }

      /// <summary>
      /// Name of the product last opened by Edit, compared in Form_OnSave to detect a rename; only
      /// the latest Edit is remembered.
      /// </summary>
      string m_SavedProductName = String.Empty;
      /// <summary>
      /// Works only with a current row. The grid row's own Product object is bound to the edit
      /// form, so changes typed in the form are made on the same object the grid shows.
      /// </summary>
      protected override void Edit(object argument = null)
      {
         m_SavedProductName = String.Empty;
         if (dataGridViewProducts.CurrentRow != null && dataGridViewProducts.CurrentRow.Index >= 0)
         {
            Product product = (Product)dataGridViewProducts.CurrentRow.DataBoundItem;
            m_SavedProductName = product.Name;
            form = new FormProduct("Edit Product", EntityPersistanceState.Update);
            form.BindingSource.DataSource = product;
            // Barcode generation needs a code, so the button is disabled for products without one.
            form.buttonGenerateBarCode.Enabled = !String.IsNullOrEmpty(product.Code);
            //bindind image
            form.pictureBoxProduct.Image = product.Picture == null ? null : new Bitmap(new MemoryStream(product.Picture));
            form.OnSave += new DelegateSaveEntity(Form_OnSave);
            form.FormClosing += new FormClosingEventHandler(Form_FormClosing);
            //populate category data source
            form.comboBoxCategory.DataSource = categories;
            form.comboBoxCategory.DisplayMember = "Name";
            //populate manufacturer data source
            form.comboBoxManufacturer.DataSource = manufacturers;
            form.comboBoxManufacturer.DisplayMember = "Name";
            //populate color data source
            form.comboBoxColor.DataSource = colors;
            form.comboBoxColor.DisplayMember = "Name";
            form.Show();
         }
      }

      /// <summary>
      /// Needs a current row. The row's item is stored in m_DeletedProduct in the same expression
      /// that sends it, so a second delete before the first reply replaces the stored item.
      /// </summary>
      protected override void Delete(object argument = null)
      {
         if (dataGridViewProducts.CurrentRow != null)
         {
            if (dataGridViewProducts.CurrentRow.Index >= 0)
            {
               this.ShowProcessing();
               ProductWCFServiceClient().DeleteAsync(m_DeletedProduct = (Product)dataGridViewProducts.CurrentRow.DataBoundItem);
            }
         }
      }
      /// <summary>
      /// Requests page ListNumber of ListSize rows (10 by the designer default) that match the
      /// keyword. The three flag options are always sent, as yes when the box is checked and no
      /// otherwise. The ListTotal target makes the reply arrive at OnObject, which hands it to
      /// GenerateLists.
      /// </summary>
      protected override void List(object argument = null)
      {
            this.ShowProcessing();
            List<SearchField> options = new List<SearchField>() { 
               new SearchField() {field = "published", value =  checkBoxPublished.Checked? "yes": "no"  }, 
               new SearchField() {field = "top", value =  checkBoxTop.Checked? "yes": "no"  }, 
               new SearchField() {field = "favourite", value =  checkBoxFavourite.Checked? "yes": "no"  }, 
               
            };
            ProductWCFServiceClient().MethodSearchObjectAsync(new SearchInput() { keyword = textBoxKeyword.Text, page = ListNumber, size = ListSize, options = options }, "ListTotal");
         
      }

      /// <summary>
      /// Marshals to the UI thread, then acts only on Delete replies by removing m_DeletedProduct
      /// from the binding source; creates, updates and method calls leave the grid unchanged here.
      /// </summary>
      private void UpdateGridView(object methodEventArgs)
      {
         if (this.InvokeRequired)
         {
            this.BeginInvoke(new ObjectParamDelegate(UpdateGridView), new object[] { methodEventArgs });
         }
         else
         {
            // Removes the product the delete was sent for, wherever the selection is now.
            if (((MethodEventArgs)methodEventArgs).MethodType == MethodType.Delete)
            {
               bindingSourceGridView.Remove(m_DeletedProduct);
            }
         }
      }

      /// <summary>
      /// Detaches both handlers when a product form closes, so a closed form no longer raises saves
      /// into this form. Removing with a new delegate works because delegates compare equal by
      /// target and method.
      /// </summary>
      void Form_FormClosing(object sender, FormClosingEventArgs e)
      {
         ((FormProduct)sender).OnSave -= new DelegateSaveEntity(Form_OnSave);
         ((Form)sender).FormClosing -= new FormClosingEventHandler(Form_FormClosing);
      }

      /// <summary>
      /// Copies the names of the selected category, manufacturer and colour into the product,
      /// stamps the Windows user name, derives the taxes, then creates or updates through the
      /// service. With no ValueMember set, SelectedValue is the bound item itself; the names come
      /// from the form that saves, and a list with no selection leaves its name empty.
      /// </summary>
      void Form_OnSave(object entity, EntityPersistanceEventArgument eventArgument)
      {
         // Finds the open FormProduct whose current bound object is this entity, so the saving
         // form's combo boxes are read even when several product forms are open; First throws if
         // none matches.
         FormProduct savingForm = Application.OpenForms.OfType<FormProduct>().First(f => f.BindingSource.Current == entity);
         ((Product)entity).Category = (savingForm.comboBoxCategory.SelectedValue as Category)?.Name;
         ((Product)entity).Manufacturer = (savingForm.comboBoxManufacturer.SelectedValue as Manufacturer)?.Name;
         ((Product)entity).Color = (savingForm.comboBoxColor.SelectedValue as Color)?.Name;
         ((Product)entity).UserID = Environment.UserName;
         //set calculated field
         if (((Product)entity).SalesTaxRate.HasValue)
         {
            // Example: SalesPrice 200 with SalesTaxRate 17 gives SalesTax 200 × 0.17 = 34. Without
            // a rate, SalesTax keeps the value it had.
            if (((Product)entity).SalesTaxRate.HasValue)
               ((Product)entity).SalesTax = ((Product)entity).SalesPrice * ((Decimal)((Product)entity).SalesTaxRate.Value / 100M);
         }
         // IncomeTax is derived from purchase cost, not sales price: PurchaseCost 500 with
         // IncomeTaxRate 5 gives 25. Both the rate and the cost must be set, otherwise IncomeTax
         // is left unchanged.
         if (((Product)entity).IncomeTaxRate.HasValue)
         {
            if (((Product)entity).PurchaseCost.HasValue)
               ((Product)entity).IncomeTax = ((Product)entity).PurchaseCost * ((Decimal)((Product)entity).IncomeTaxRate.Value / 100M);
         }
         //set calculated field
         if (eventArgument.EntityPersistanceState == EntityPersistanceState.Create)
         {
            this.ShowProcessing();
            ProductWCFServiceClient().CreateAsync((Product)entity);
         }
         else if (eventArgument.EntityPersistanceState == EntityPersistanceState.Update)
         {
            this.ShowProcessing();
            // A rename needs confirmation; the name is compared case-sensitively with
            // m_SavedProductName, which Edit recorded.
            if (m_SavedProductName.Equals(((Product)entity).Name))
            {
               ProductWCFServiceClient().UpdateAsync((Product)entity);
            }
            else
            {
               DisplayProductUpdateWarning();
               // Only Yes sends the update; No or Cancel just hides the processing indicator.
               if (m_SavedDialogResult == DialogResult.Yes)
               {
                  ProductWCFServiceClient().UpdateAsync((Product)entity);
               }
               else
                  this.HideProcessing();
            }
         }
      }

      /// <summary>
      /// Answer from the last rename warning; it is reset to None each time the warning is shown.
      /// </summary>
      DialogResult m_SavedDialogResult = DialogResult.None;
      private void DisplayProductUpdateWarning()
      {
         m_SavedDialogResult = DialogResult.None;
         if (this.InvokeRequired)
         {
            this.BeginInvoke(new NoParamDelegate(DisplayProductUpdateWarning));
         }
         else
         {
            m_SavedDialogResult = MessageBox.Show("Changing product name may result in stock errors. Make sure to modify product names before stock taking or at selected product stock 0. Press Yes to continue and no to cancel.", StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNoCancel);
         }
      }
      /// <summary>
      /// Called with the new page number: fetches that page through ListAsync with the same keyword
      /// and flag options as List, and its reply arrives at OnContentObjectList, which rebinds the
      /// grid.
      /// </summary>
      protected override void FormManager_OnListChange(object listNumber)
      {
         this.ShowProcessing();
         List<SearchField> options = new List<SearchField>() { 
            new SearchField() {field = "published", value =  checkBoxPublished.Checked? "yes": "no"  }, 
            new SearchField() {field = "top", value =  checkBoxTop.Checked? "yes": "no"  }, 
            new SearchField() {field = "favourite", value =  checkBoxFavourite.Checked? "yes": "no"  }, 
               
            };
         ProductWCFServiceClient().ListAsync(new SearchInput() { keyword = textBoxKeyword.Text, page = (int)listNumber, size = ListSize , options = options });

      }
      /// <summary>
      /// On a size change it re-runs the ListTotal search with the form's current ListNumber and
      /// ListSize properties, as List does.
      /// </summary>
      protected override void FormManager_OnSizeChange(object listSize)
      {
         this.ShowProcessing();
         List<SearchField> options = new List<SearchField>() { 
            new SearchField() {field = "published", value =  checkBoxPublished.Checked? "yes": "no"  }, 
            new SearchField() {field = "top", value =  checkBoxTop.Checked? "yes": "no"  }, 
            new SearchField() {field = "favourite", value =  checkBoxFavourite.Checked? "yes": "no"  }, 
               
            };
         ProductWCFServiceClient().MethodSearchObjectAsync(new SearchInput() { keyword = textBoxKeyword.Text, page = ListNumber, size = ListSize, options = options }, "ListTotal");

      }

      /// <summary>
      /// In picker mode it hides the editing buttons and hooks the Enter-key handlers. In every
      /// mode it then requests all categories, manufacturers and colours with a null keyword, whose
      /// replies fill the lookup lists.
      /// </summary>
      private void FormManageProducts_Load(object sender, EventArgs e)
      {
         if (SelectionForm)
         {
            buttonEdit.Visible = false;
            buttonDelete.Visible = false;
            buttonReport.Visible = false;
            dataGridViewProducts.KeyDown += new KeyEventHandler(DataGridViewProducts_KeyDown);
            dataGridViewProducts.KeyUp += new KeyEventHandler(DataGridViewProducts_KeyUp);
         }


         this.ShowProcessing();
         //get category
         CategoryWCFServiceClient().ListAsync(new SearchInput() { keyword = null });
         ManufacturerWCFServiceClient().ListAsync(new SearchInput() { keyword = null });
         ColorWCFServiceClient().ListAsync(new SearchInput() { keyword = null });

      }

      /// <summary>
      /// Stays -1 until a key goes down on a row, so Enter before any recorded key down selects
      /// nothing.
      /// </summary>
      protected int m_DataGridKeyDownRowIndex = -1;
      private void DataGridViewProducts_KeyDown(object sender, KeyEventArgs e)
      {
         // The grid moves to the next row while it handles Enter, so the row is recorded on key
         // down and the key-up handler picks the row where Enter was pressed, not the one the grid
         // moved to. An empty list has no row to record.
         if (dataGridViewProducts.CurrentRow == null)
            return;
         m_DataGridKeyDownRowIndex = dataGridViewProducts.CurrentRow.Index;
      }
      /// <summary>
      /// Enter selects the row recorded on key down, notifies the caller and sets DialogResult to
      /// OK, which closes the form when it was shown with ShowDialog.
      /// </summary>
      private void DataGridViewProducts_KeyUp(object sender, KeyEventArgs e)
      {
         if (dataGridViewProducts.CurrentRow != null)
         {
            if (dataGridViewProducts.CurrentRow.Index >= 0)
            {
               if (e.KeyCode == Keys.Return)
               {
                  if (m_DataGridKeyDownRowIndex >= 0)
                  {
                     NotifySelection(dataGridViewProducts.Rows[m_DataGridKeyDownRowIndex].DataBoundItem);
                     this.DialogResult = DialogResult.OK;
                  }
               }
            }
         }
      }
      /// <summary>
      /// Wired in the designer for every mode, so a row-header double click notifies a selection
      /// even in manage mode; unlike Enter, it does not set DialogResult.
      /// </summary>
      private void DataGridViewProducts_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         if (e.RowIndex >= 0)
         {
            NotifySelection(dataGridViewProducts.Rows[e.RowIndex].DataBoundItem);
         }
      }

      /// <summary>
      /// Builds a barcode report with one label per product: Yes prints the current row only, No
      /// prints every product on the listed page. With Yes but no current row, the report gets an
      /// empty source and a label count of 0.
      /// </summary>
      private void ButtonReport_Click(object sender, EventArgs e)
      {
         //---- Produce barcode ---
         ZXing.BarcodeWriter barcodeWriter = new ZXing.BarcodeWriter();
         // Code 39 covers upper-case letters, digits, space and a few symbols, so a product code
         // with other characters makes Write throw.
         barcodeWriter.Format = BarcodeFormat.CODE_39;
         // Product list report connection to the data source
         int labelCount = 0;
         BindingSource barcodeSource = new BindingSource();
         // A code the writer cannot encode ends in the catch below, as a failed report does.
         try
         {
            if (MessageBox.Show("Do you want to print single product barcode? Click Yes, to print selected product barcode and click No to print all listed products barcode report.",StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               //--- Get the selected-product information and assigned to the bindingsource----
               if (dataGridViewProducts.CurrentRow != null && dataGridViewProducts.CurrentRow.Index >= 0)
               {
                  Product product = (Product)dataGridViewProducts.CurrentRow.DataBoundItem;
                  using (Bitmap image = barcodeWriter.Write(product.Code))
                  using (MemoryStream ms = new MemoryStream())
                  {
                     image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                     // The single label is wrapped in a BarCode whose Image holds the PNG bytes
                     // that the DataSetProductBarcode source below exposes to the report.
                     barcodeSource.DataSource = new BarCode { Image = ms.GetBuffer() };
                  }
                  labelCount = 1;
               }


            }
            else
            {
               //get the data source of the list report 
               // Before the first search the grid's source is not yet a List<object> set by
               // UpdateList, and there are no products to print.
               List<object> productList = bindingSourceGridView.DataSource as List<object> ?? new List<object>();
               List<BarCode> barcodes = new List<BarCode>();
               //--- Get the all the selected-products information and assigned to the bindingsource----
               foreach (Product product in productList)
               {
                  // Each listed product needs a Code that Code 39 can encode, otherwise the writer
                  // throws and no report is shown.
                  using (Bitmap image = barcodeWriter.Write(product.Code))
                  using (MemoryStream ms = new MemoryStream())
                  {
                     image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                     barcodes.Add(new BarCode { Image = ms.GetBuffer()}); 
                  }
                  barcodeSource.DataSource = barcodes;
               }
               labelCount = barcodes.Count;
            }

            // The name must match the data set defined in the embedded ReportBarcode.rdlc,
            // otherwise the report viewer cannot bind the rows.
            ReportDataSource[] reportSources = new ReportDataSource[] { new ReportDataSource("DataSetProductBarcode", barcodeSource) };

            // The report is loaded by its embedded resource name and given the label count; it is
            // shown non-modally with this form as owner.
            FormReport formReport = new FormReport(null, "POSApplication.List.Product.ReportBarcode.rdlc", reportSources, null, labelCount);
            formReport.BringToFront();
            formReport.Show(this);
         }
         catch (Exception exception)
         {
            MessageBox.Show("Error occured while loading form.",StandardMessages.DefaultMsgBoxCaption,MessageBoxButtons.OK, MessageBoxIcon.Error);
            MessageBox.Show(exception.Message,StandardMessages.DefaultMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Asks the service to un-publish every product, with an empty input. The reply only passes
      /// through OnObject, so the grid shows the old flags until the next search.
      /// </summary>
      private void ButtonUnPublishAllProducts_Click(object sender, EventArgs e)
      {
         this.ShowProcessing();
         ProductWCFServiceClient().MethodSearchObjectAsync(new SearchInput() { }, "UnPublishAllProducts");
      }

      /// <summary>
      /// Publishing counterpart, with the target PublishAllProducts and the same reply handling.
      /// </summary>
      private void ButtonPublishAllProducts_Click(object sender, EventArgs e)
      {
         this.ShowProcessing();
         ProductWCFServiceClient().MethodSearchObjectAsync(new SearchInput() { }, "PublishAllProducts");
      }
   }
}
