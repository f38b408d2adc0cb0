// Stand-in for the back-end service (not part of the product): its hosts.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// Hosts one service for each path the client calls. Mono's net.tcp listens once a port,
    /// so each service listens on a port of its own above the given one, and a router on the
    /// given port hands each message on to the service of its path.
    /// </summary>
    public static class Server
    {
        private static int m_Port;

        public static List<ServiceHost> Start(string ipAddress, string port)
        {
            // Mono's net.tcp keeps a pool thread waiting on each listener and each open session.
            System.Threading.ThreadPool.SetMinThreads(100, 100);
            var hosts = new List<ServiceHost>();
            var router = new Router();
            m_Port = int.Parse(port);
            string root = String.Format("net.tcp://{0}:{{0}}/", ipAddress);
            Host(hosts, root, "inventory/company", new CompanyService());
            Host(hosts, root, "inventory/product", new ProductService());
            Host(hosts, root, "inventory/salestransaction", new SalesTransactionService());
            Host(hosts, root, "inventory/stocktransaction", new StockTransactionService());
            Host(hosts, root, "inventory/stockbatch", new StockBatchService());
            Host(hosts, root, "order/order", new OrderService());
            Host(hosts, root, "order/ordertype", new EntityService<OrderType>());
            Host(hosts, root, "order/orderstatustype", new EntityService<OrderStatusType>());
            Host(hosts, root, "token/stationtoken", new StationTokenService());
            Host(hosts, root, "mnp/codsale", new CODSaleService());
            Host(hosts, root, "lists/place", new EntityService<Place>());
            Host(hosts, root, "lists/city", new EntityService<City>());
            Host(hosts, root, "lists/category", new EntityService<Category>());
            Host(hosts, root, "lists/manufacturer", new EntityService<Manufacturer>());
            Host(hosts, root, "lists/color", new EntityService<Color>());
            Host(hosts, root, "lists/expensetype", new EntityService<ExpenseType>());
            Host(hosts, root, "lists/counterstation", new EntityService<CounterStation>());
            Host(hosts, root, "export/data", new ExportService());
            foreach (var host in hosts)
                router.Routes[host.Description.Endpoints[0].Address.Uri.AbsolutePath] = host.Description.Endpoints[0].Address;
            var routerHost = Throttled(new ServiceHost(router));
            var binding = Binding();
            foreach (var path in router.Routes.Keys)
                routerHost.AddServiceEndpoint(typeof(IRouter), binding, String.Format(root, port).TrimEnd('/') + path, new Uri(String.Format(root, port)));
            routerHost.Open();
            hosts.Add(routerHost);
            return hosts;
        }

        private static void Host<T>(List<ServiceHost> hosts, string root, string path, IWCFService<T> service)
        {
            var host = Throttled(new ServiceHost(service));
            host.AddServiceEndpoint(typeof(IWCFService<T>), Binding(), String.Format(root, m_Port + hosts.Count + 1) + path);
            host.Open();
            hosts.Add(host);
        }

        /// <summary>
        /// Lets the host keep as many sessions and calls as its clients open.
        /// </summary>
        private static ServiceHost Throttled(ServiceHost host)
        {
            host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentCalls = 1000, MaxConcurrentSessions = 10000, MaxConcurrentInstances = 10000 });
            return host;
        }

        public static NetTcpBinding Binding()
        {
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            return binding;
        }
    }
}
