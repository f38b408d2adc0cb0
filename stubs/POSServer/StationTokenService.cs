// Stand-in for the back-end service (not part of the product): station tokens.
using System;
using System.Linq;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using WindnTrees.ICRUDS;

namespace POSServer
{
    /// <summary>
    /// Tokens are listed for the station named by the key. Create numbers the token within its
    /// station and day and copies the station's title, description and fee into it;
    /// CreateWithOrder also records an order for it.
    /// </summary>
    public class StationTokenService : EntityService<StationToken>
    {
        protected override void OnCreate(StationToken token)
        {
            token.TokenDate = DateTime.Now;
            token.TokenNo = Table.Count(t => t.StationID == token.StationID && t.TokenDate.Date == token.TokenDate.Date) + 1;
            var station = Store.Items<CounterStation>().FirstOrDefault(s => s.UID == token.StationID);
            if (station != null)
            {
                token.StationTitle = station.Title;
                token.StationDescription = station.Description;
                token.Fee = station.Fee;
            }
        }

        public override StationToken MethodContent(StationToken token, string target)
        {
            if (target != "CreateWithOrder")
                throw Unknown(target);
            lock (Store.Sync)
            {
                Create(token);
                new OrderService().Create(new IDataAccess.Models.AdapterType.Order
                {
                    Title = token.StationTitle,
                    Company = token.Attendant,
                    Cell = token.ContactNumber,
                    Address = token.Address,
                    Remarks = token.Description,
                    OrderType = Store.Items<OrderType>().Select(t => t.Name).FirstOrDefault(),
                    Status = "Complete",
                    UserID = token.UserID
                });
                return token;
            }
        }

        protected override bool Matches(StationToken item, SearchInput input)
        {
            return String.IsNullOrEmpty(input.key) || item.StationID.ToString().Equals(input.key, StringComparison.OrdinalIgnoreCase);
        }

        protected override bool InRange(StationToken item, DateTime start, DateTime end)
        {
            return item.TokenDate >= start && item.TokenDate < end;
        }
    }
}
