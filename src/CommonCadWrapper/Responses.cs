namespace PokladnaVzhled.CommonCadWrapper
{
    // Responses read the output tree after RunTransaction. The response code is read at once, so
    // trxResultString() tells APPROVED or DECLINED without a ToString() first.

    public class PaymentResponse : EmptyTrx
    {
        public PaymentResponse(int rootId)
            : base(rootId, EMPTY_OUT, (int)GpeTrxClass.GPE_TRX_PURCHASE_CID)
        {
            getResponseCode();
        }
    }

    public class RefundResponse : EmptyTrx
    {
        public RefundResponse(int rootId)
            : base(rootId, EMPTY_OUT, (int)GpeTrxClass.GPE_TRX_REFUND_CID)
        {
            getResponseCode();
        }
    }

    public class SubTotalsResponse : EmptyTrx
    {
        public SubTotalsResponse(int rootId)
            : base(rootId, EMPTY_OUT, (int)GpeTrxClass.GPE_TRX_SUB_TOTALS)
        {
            getResponseCode();
        }
    }

    public class CloseTotalsResponse : EmptyTrx
    {
        public CloseTotalsResponse(int rootId)
            : base(rootId, EMPTY_OUT, (int)GpeTrxClass.GPE_TRX_CLOSE_TOTALS)
        {
            getResponseCode();
        }
    }
}
