/*
 * Holds an LNURL pay request with an optional comment and success action; its properties are
 * init-only, so a change needs a with-expression that makes a new record.
 */
namespace Bralatra.Sdk.Spark {
    public record LnurlPayContext
    {
        public LnurlPayContext(LnurlPayRequestDetails payRequest, string? comment, SuccessAction? successAction)
        {
            this.payRequest = payRequest;
            this.comment = comment;
            this.successAction = successAction;
        }
        public LnurlPayRequestDetails payRequest { get; init; }
        public string? comment { get; init; }
        public SuccessAction? successAction { get; init; }
    }
}
