using System.Linq;
using System.Threading;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class PayoutTests
    {
        [Fact]
        public void ProductsAndDisclaimerLoadFromTheService()
        {
            Session.SignIn();
            ManualResetEvent evtLoaded = new ManualResetEvent(false);
            PayoutViewModel viewModel = new PayoutViewModel();
            viewModel.evtProductsLoaded += () => evtLoaded.Set();
            Session.Wait(evtLoaded);

            Assert.Equal(new[] { "1", "2", "3", "8" }, viewModel.Products.Select(p => p.Key));
            Assert.Equal("NSE Equity", viewModel.Products[0].Value);
            Assert.Equal("1", viewModel.SelectedExchange);
            Assert.StartsWith("Payout requests", viewModel.DisclaimerHTML);
        }
    }
}
