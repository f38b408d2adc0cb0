using System;
using System.Collections.Generic;
using System.Linq;
using IDataAccess.Models.AdapterType;
using POSServer;
using WindnTrees.ICRUDS;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The client library against the back-end stand-in, one kind of call at a time.
    /// </summary>
    public class ClientTests
    {
        public ClientTests()
        {
            Backend.Reset();
        }

        [Fact]
        public void ReadByKeyFindsCompanyByLegalNameAndCell()
        {
            var client = Backend.Client<Company>("inventory/company");
            var byName = Backend.Reply(client, c => c.ReadAsync("Cash"));
            Assert.Equal(MethodType.Read, byName.Item2.MethodType);
            Assert.False(byName.Item2.Exception);
            Assert.Equal("Cash", ((Company)byName.Item1).LegalName);
            Store.Items<Company>().Add(new Company { UID = Guid.NewGuid(), LegalName = "Zia Stores", Cell = "03119876543" });
            Assert.Equal("Zia Stores", ((Company)Backend.Reply(client, c => c.ReadAsync("03119876543")).Item1).LegalName);
            Assert.Null(Backend.Reply(client, c => c.ReadAsync("nobody")).Item1);
        }

        [Fact]
        public void ListTotalAndPagesFollowKeyword()
        {
            var client = Backend.Client<Company>("inventory/company");
            for (int i = 1; i <= 25; i++)
                client.Create(new Company { LegalName = "Shop " + i, Cell = "0300" + i.ToString("D7") });

            var total = Backend.Reply(client, c => c.MethodSearchObjectAsync(new SearchInput { keyword = "shop", page = 1, size = 10 }, "ListTotal"));
            Assert.Equal(MethodType.MethodSearchObject, total.Item2.MethodType);
            Assert.Equal("ListTotal", total.Item2.MethodInput.Target);
            Assert.Equal(25, (int)total.Item1);

            var page3 = Backend.Reply(client, c => c.ListAsync(new SearchInput { keyword = "shop", page = 3, size = 10 }));
            Assert.Equal(MethodType.List, page3.Item2.MethodType);
            Assert.Equal(new[] { "Shop 21", "Shop 22", "Shop 23", "Shop 24", "Shop 25" }, ((List<Company>)page3.Item1).Select(x => x.LegalName));
            Assert.Empty((List<Company>)Backend.Reply(client, c => c.ListAsync(new SearchInput { keyword = "shop", page = 4, size = 10 })).Item1);
        }

        [Fact]
        public void CreateUpdateAndDeleteACompany()
        {
            var client = Backend.Client<Company>("inventory/company");
            var created = Backend.Reply(client, c => c.CreateAsync(new Company { LegalName = "Acme", Cell = "03001112222" }));
            Assert.Equal(MethodType.Create, created.Item2.MethodType);
            var acme = (Company)created.Item1;
            Assert.NotEqual(Guid.Empty, acme.UID);
            Assert.NotNull(acme.RowVersion);

            acme.Address = "2 Mall Road";
            var updated = Backend.Reply(client, c => c.UpdateAsync(acme));
            Assert.Equal(MethodType.Update, updated.Item2.MethodType);
            Assert.Equal("2 Mall Road", ((Company)Backend.Reply(client, c => c.ReadAsync(acme.UID.ToString())).Item1).Address);

            var deleted = Backend.Reply(client, c => c.DeleteAsync(acme));
            Assert.Equal(MethodType.Delete, deleted.Item2.MethodType);
            Assert.Null(Backend.Reply(client, c => c.ReadAsync("Acme")).Item1);
        }

        [Fact]
        public void FailureIsReportedWithItsMessage()
        {
            var client = Backend.Client<Company>("inventory/company");
            object message = null;
            client.OnMessage += m => message = m;
            var reply = Backend.Reply(client, c => c.UpdateAsync(new Company { UID = Guid.NewGuid(), LegalName = "Ghost" }));
            Assert.True(reply.Item2.Exception);
            Assert.Contains("does not exist", reply.Item2.ExceptionMessage);
            Assert.True(Ui.PumpUntil(() => message != null));
            Assert.Contains("does not exist", ((ActionMessage)message).Message);
        }

        [Fact]
        public void ProductAvailabilityFollowsSaleAndCancellation()
        {
            var products = Backend.Client<Product>("inventory/product");
            var sales = Backend.Client<SalesTransaction>("inventory/salestransaction");
            Func<Product> tea = () => (Product)Backend.Reply(products, c => c.MethodSearchAsync(new SearchInput { key = "1001", source = "Main" }, "GetProduct")).Item1;
            var before = tea();
            Assert.Equal(50, before.AvailableQuantity);

            var sale = (SalesTransaction)Backend.Reply(sales, c => c.CreateAsync(new SalesTransaction
            {
                Company = new Company { LegalName = "Cash", Cell = "Cash" },
                StockSolds = new List<StockSold> { new StockSold { ProductID = before.UID, PlaceName = "Main", Quantity = 3, SalesPrice = 250 } },
                SalesPayments = new List<SalesPayment> { new SalesPayment { Amount = 750 } }
            })).Item1;
            Assert.True(sale.RefNumber > 0);
            Assert.Equal(47, tea().AvailableQuantity);

            var cancel = Backend.Reply(sales, c => c.MethodObjectAsync(sale.UID.ToString(), "CancelSalesTransaction"));
            Assert.Equal(MethodType.MethodObject, cancel.Item2.MethodType);
            Assert.Equal("CancelSalesTransaction", cancel.Item2.MethodInput.Target);
            Assert.Equal(1, (int)cancel.Item1);
            Assert.Equal(50, tea().AvailableQuantity);
        }

        [Fact]
        public void SalesListFiltersByActiveCreditAndTime()
        {
            var sales = Backend.Client<SalesTransaction>("inventory/salestransaction");
            var cash = sales.Create(new SalesTransaction { RefName = "cash sale" });
            var credit = sales.Create(new SalesTransaction { RefName = "credit sale", Credit = true });
            var returned = sales.Create(new SalesTransaction { RefName = "returned sale" });
            Backend.Reply(sales, c => c.DeleteAsync(returned));
            Func<string, string, DateTime, List<string>> list = (active, isCredit, start) =>
                ((List<SalesTransaction>)Backend.Reply(sales, c => c.MethodSearchListAsync(new SearchInput
                {
                    starttime = start,
                    endtime = DateTime.Now.AddMinutes(1),
                    options = new List<SearchField> { new SearchField { field = "Active", value = active }, new SearchField { field = "Credit", value = isCredit } },
                    page = 1,
                    size = 10
                }, "GetSalesTransactions")).Item1).Select(s => s.RefName).ToList();

            Assert.Equal(new[] { "cash sale", "credit sale" }, list("false", "false", DateTime.Today));
            Assert.Equal(new[] { "credit sale" }, list("false", "true", DateTime.Today));
            Assert.Equal(new[] { "returned sale" }, list("true", "false", DateTime.Today));
            Assert.Empty(list("false", "false", DateTime.Now.AddSeconds(30)));
        }

        [Fact]
        public void ExportSaveReturnsTheCountThroughBeginEnd()
        {
            var export = new WCFServiceClient<SearchInput>(ChannelsAndBindings<SearchInput>.GetTCPChannelAsyncFactory(ChannelsAndBindingsUtil.GetServiceAddress("export/data")));
            var result = export.BeginMethodSearchObject(new SearchInput { key = "test", keywords = new List<SearchField> { new SearchField { field = "Product" } } }, "Save");
            Assert.Equal(3, (int)export.EndMethodSearchObject(result));
        }
    }
}
