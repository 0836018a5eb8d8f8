/*
 * Holds a payment request as either one input string, or a cross-chain address with a route and
 * two optional limits.
 */
namespace Bralatra.Sdk.Spark
{
    public record PaymentRequest
    {
        public record Input(string input) : PaymentRequest
        {
        }
        public record CrossChain(string address, CrossChainRoutePair route, uint? maxSlippageBps, uint? targetOverpayBps) : PaymentRequest
        {
        }
    }
}
