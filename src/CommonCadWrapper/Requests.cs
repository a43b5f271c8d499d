/*
 * Builds the input side of payment, refund and totals transactions. Each request passes its root
 * id, EMPTY_IN and a transaction class id to the EmptyTrx base, then writes its values as tags
 * into prmTree. Every setter's result goes to checkNull with a message that names the transaction
 * and the tag.
 */
namespace PokladnaVzhled.CommonCadWrapper
{
    // Requests write their values into the input tree of the transaction's root tree.

    public class PaymentRequest : EmptyTrx
    {
        /// <summary>
        /// Chaining to the four-argument constructor writes amount, currency and invoice first, so
        /// the cashback tag is the last one set on a purchase.
        /// </summary>
        public PaymentRequest(int rootId, int amount, int cashBack, int currency, string invoice)
            : this(rootId, amount, currency, invoice)
        {
            checkNull(GpePosLib.SetIntTag(prmTree, GpeRootTags.RTAG_CASHBACK, cashBack),
                "Payment: Req.Data: CashBack tag failed\n");
        }

        public PaymentRequest(int rootId, int amount, int currency, string invoice)
            : base(rootId, EMPTY_IN, (int)GpeTrxClass.GPE_TRX_PURCHASE_CID)
        {
            setAmount(prmTree, amount, currency, invoice, "Payment");
        }

        // shared with RefundRequest
        internal static void setAmount(int tree, int amount, int currency, string invoice, string trx)
        {
            // The trx argument only prefixes the messages, which lets the refund reuse these three
            // setters under its own name, e.g. "Refund: Req.Data: Amount tag failed".
            checkNull(GpePosLib.SetIntTag(tree, GpeRootTags.RTAG_AMOUNT, amount), trx + ": Req.Data: Amount tag failed\n");
            checkNull(GpePosLib.SetIntTag(tree, GpeRootTags.RTAG_CURRENCY, currency), trx + ": Req.Data: Currency tag failed\n");
            checkNull(GpePosLib.SetStringTag(tree, GpeRootTags.RTAG_INVOICE, invoice), trx + ": Req.Data: Invoice tag failed\n");
        }
    }

    public class RefundRequest : EmptyTrx
    {
        public RefundRequest(int rootId, int amount, int currency, string invoice)
            : base(rootId, EMPTY_IN, (int)GpeTrxClass.GPE_TRX_REFUND_CID)
        {
            PaymentRequest.setAmount(prmTree, amount, currency, invoice, "Refund");
        }
    }

    public class SubTotalsRequest : EmptyTrx
    {
        /// <summary>
        /// No tags are written, so the request carries only what the base sets for the sub-totals
        /// class.
        /// </summary>
        public SubTotalsRequest(int rootId)
            : base(rootId, EMPTY_IN, (int)GpeTrxClass.GPE_TRX_SUB_TOTALS)
        {
        }
    }

    public class CloseTotalsRequest : EmptyTrx
    {
        public CloseTotalsRequest(int rootId, CloseTotalsIn inSum)
            : base(rootId, EMPTY_IN, (int)GpeTrxClass.GPE_TRX_CLOSE_TOTALS)
        {
            // Each count goes in as an int tag, but each sum goes in as a string taken from the
            // matching CloseTotalsIn getter.
            checkNull(GpePosLib.SetIntTag(prmTree, GpeRootTags.RTAG_DEBIT_CNT, inSum.debitCnt), "CloseTotals: Req.Data: Debit count tag failed\n");
            checkNull(GpePosLib.SetStringTag(prmTree, GpeRootTags.RTAG_DEBIT_SUM, inSum.getDebitSum()), "CloseTotals: Req.Data: Debit sum tag failed\n");
            checkNull(GpePosLib.SetIntTag(prmTree, GpeRootTags.RTAG_CREDIT_CNT, inSum.creditCnt), "CloseTotals: Req.Data: Credit count tag failed\n");
            checkNull(GpePosLib.SetStringTag(prmTree, GpeRootTags.RTAG_CREDIT_SUM, inSum.getCreditSum()), "CloseTotals: Req.Data: Credit sum tag failed\n");
            checkNull(GpePosLib.SetIntTag(prmTree, GpeRootTags.RTAG_CB_CNT, inSum.cbCnt), "CloseTotals: Req.Data: CashBack count tag failed\n");
            checkNull(GpePosLib.SetStringTag(prmTree, GpeRootTags.RTAG_CB_SUM, inSum.getCb()), "CloseTotals: Req.Data: CashBack sum tag failed\n");
        }
    }
}
