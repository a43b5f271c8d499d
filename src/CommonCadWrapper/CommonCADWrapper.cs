/*
 * Wraps the GpePosLib card-terminal library so callers can run purchase, refund, subtotal and
 * close-totals transactions and read the results. Each transaction method builds a parameter tree
 * for its transaction class, wraps it in a request object, runs the transaction on that tree
 * handle and then builds a response object from the same handle. EmptyTrx holds the shared reading
 * of the timestamp, terminal ID and response code from an input or output tree, plus the static
 * checks that turn bad library return codes into CommonCADWrapperEx. The library is opened by
 * loadIface and released by closeIface, and the print and dialog callbacks are registered through
 * this class.
 */
using System;

using System.Text;
using System.Windows.Forms;

namespace PokladnaVzhled.CommonCadWrapper
{
    /// <summary>
    /// Counts and signed sums of debit, credit and cashback items that are passed in for a
    /// close-totals transaction.
    /// </summary>
    public struct CloseTotalsIn
    {
        public int debitCnt;
        public long debitSum;       // unit = 1
        public int creditCnt;
        public long creditSum;
        public int cbCnt;
        public long cbSum;

        public string getDebitSum()
        {
            return getSum(debitSum);
        }
        public string getCreditSum()
        {
            return getSum(creditSum);
        }
        public string getCb()
        {
            return getSum(cbSum);
        }

        private string getSum(long sum)
        {
            // The sign is written explicitly and the magnitude is zero-padded to 18 digits, for
            // example 1234 gives "+000000000000001234" and -5 gives "-000000000000000005".
            string str = (sum >= 0) ? (String.Format("+{0:000000000000000000}", sum)) : (String.Format("-{0:000000000000000000}", -sum));
            return str;
        }
    }

    class CommonCADWrapper
    {

        // Printer OBJECT
        private static GpePosLib.pFcPrnCb ecrPrinter = null;
        /// <summary>
        /// These static fields keep a reference to the last registered print and dialog delegates
        /// for as long as the class is loaded.
        /// </summary>
        private static GpePosLib.pFcDlgCb ecrDlgSignature = null;

        public CommonCADWrapper()
        {
        }

        // Release momory on exit
        public void closeIface()
        {
            GpePosLib.CloseLibrary();
        }

        // Init interface
        public int loadIface()
        {
            // The INI path is relative, so it is resolved against the process's current working
            // directory.
            GpePosLib.OpenLibrary(".\\EcrCfg.ini");
            // The version number is returned unchecked, so callers decide what value counts as a
            // successful load.
            int ver = GpePosLib.GetVersion();    //to test cadiface.dll and loaded INI file
            return ver;
        }

        // Register Printer function
        public int regPrinter(GpePosLib.pFcPrnCb inPrinter)
        {
            // The delegate is stored before it is registered, and the library's return code is
            // passed back to the caller unchanged.
            ecrPrinter = inPrinter;
            return GpePosLib.RegisterPrintCB(inPrinter);
        }

        // Register Signature dialog function
        public int regDialog(GpePosLib.pFcDlgCb inDialog)
        {
            ecrDlgSignature = inDialog;
            return GpePosLib.RegisterDialogCB(inDialog);
        }


        // PAYMENT WITH CASHBACK
        public PaymentResponse posPayment(int amount, int amountCashBack, int currency, string invoiceNr)
        {
            PaymentResponse respPayment = null;

            // A negative tree handle makes checkPositive throw, while zero passes that check.
            int prmTree = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PURCHASE_CID);
            EmptyTrx.checkPositive(prmTree, "Creation Root Tree Failed\n");

            PaymentRequest Payment = new PaymentRequest(prmTree, amount, amountCashBack, currency, invoiceNr);

            // Any nonzero result from RunTransaction throws, with the code appended to the
            // message, so a response is only built after a zero return.
            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PURCHASE_CID, prmTree),
                "Payment: transaction process failed\n");

            // The response reads from the same tree handle that the request was built on and the
            // transaction ran on.
            respPayment = new PaymentResponse(prmTree);

            return respPayment;
        }

        // PAYMENT WITHOUT CASHBACK
        public PaymentResponse posPayment(int amount, int currency, string invoiceNr) 
        {
            int RESP = 0;
            PaymentResponse respPayment = null;

            // This follows the same create, build, run and read order as the cashback overload,
            // but without a cashback amount.
            int prmTree = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PURCHASE_CID);
            EmptyTrx.checkPositive(prmTree, "Creation Root Tree Failed\n");

            PaymentRequest Payment = new PaymentRequest(prmTree, amount, currency, invoiceNr);

            RESP = GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_PURCHASE_CID, prmTree);
            EmptyTrx.checkNull(RESP, "Payment: transaction process failed\n");

            respPayment = new PaymentResponse(prmTree);

            return respPayment;
        }

        // REFUND WITHOUT CASHBACK
        public RefundResponse posRefund(int amount, int currency, string invoiceNr)
        {
            RefundResponse respRefund = null;

            int prmTree = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_REFUND_CID);
            EmptyTrx.checkPositive(prmTree, "Creation Root Tree Failed\n");

            RefundRequest Refund = new RefundRequest(prmTree, amount, currency, invoiceNr);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_REFUND_CID, prmTree),
                "Refund: transaction process failed\n");

            respRefund = new RefundResponse(prmTree);

            return respRefund;
        }


        // SUBTOTALS
        public SubTotalsResponse posSubTotals()
        {
            // Subtotals use the same tree pattern as payments, and the request is built from the
            // tree handle alone.
            int prmTree = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_SUB_TOTALS);
            EmptyTrx.checkPositive(prmTree, "Creation Root Tree Failed\n");

            SubTotalsRequest CloesTotals = new SubTotalsRequest(prmTree);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_SUB_TOTALS, prmTree),
                "CloseTotals: transaction process failed\n");


            SubTotalsResponse respCloesTotals = new SubTotalsResponse(prmTree);

            return respCloesTotals;
        }


        // CLOSE TOTALS
        public CloseTotalsResponse posCloseTotals(CloseTotalsIn inSum)
        {
            // The caller's CloseTotalsIn is handed to the request that is built on this tree
            // before the transaction runs.
            int prmTree = GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_CLOSE_TOTALS);
            EmptyTrx.checkPositive(prmTree, "Creation Root Tree Failed\n");

            CloseTotalsRequest CloesTotals = new CloseTotalsRequest(prmTree, inSum);

            EmptyTrx.checkNull(GpePosLib.RunTransaction(GpeTrxClass.GPE_TRX_CLOSE_TOTALS, prmTree),
                "CloseTotals: transaction process failed\n");


            CloseTotalsResponse respCloesTotals = new CloseTotalsResponse(prmTree);

            return respCloesTotals;
        }
    }


    /// <summary>
    /// Base for reading common result fields from either the input or the output tree of a
    /// transaction root.
    /// </summary>
    public class EmptyTrx
    {
        #region Constants
        public const int EMPTY_IN = 0;
        public const int EMPTY_OUT = 1;
        #endregion

        #region Members
        /// <summary>
        /// Holds the sub-tree handle that every tag read in this class uses.
        /// </summary>
        protected int prmTree = 0;
        int trxType = 0;
        System.Text.StringBuilder tid = new StringBuilder(9);
        System.Text.StringBuilder timestamp = new StringBuilder(13);
        /// <summary>
        /// This starts at 50, outside the approved range, and is replaced only when getResponseCode
        /// runs.
        /// </summary>
        int respCode = 50;
        #endregion

        public EmptyTrx(int rootId, int inEmpty, int inTrx)
        {
            trxType = inTrx;
            // Only EMPTY_IN selects the input tree, and any other value, EMPTY_OUT included,
            // selects the output tree.
            if (inEmpty == EMPTY_IN)
                prmTree = GpePosLib.GetInputTree(rootId);
            else
                prmTree = GpePosLib.GetOutputTree(rootId);

            // A zero handle throws here, so a constructed object always holds a nonzero tree
            // handle.
            checkNotNull(prmTree, "EmptyTrn:in/outParamTree not valid\n");
        }

        public int getTrxType() { return trxType; }

        public StringBuilder getTimeStamp()
        {
            // The member builder itself is returned, not a copy, so every caller of this getter
            // gets the same instance.
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TS, timestamp),
                "Payment: Resp.Data: Timestamp tag failed\n");

            return timestamp;
        }
        public StringBuilder getTid()
        {
            checkNull(GpePosLib.GetStringTag(prmTree, GpeRootTags.RTAG_TID, tid),
                "Payment: Resp.Data: TID tag failed\n");

            return tid;
        }

        public int getResponseCode()
        {
            // Reading the tag also stores it in respCode, and that stored value is what
            // isTrxApporoved checks later.
            respCode = GpePosLib.GetIntTag(prmTree, GpeRootTags.RTAG_RESPCODE);
            checkPositive(respCode, "Payment: Resp.Data: TID tag failed\n");

            return respCode;
        }

        public override string ToString()
        {
            string retStr;

            // ToString calls getResponseCode first, so calling it also updates the stored code
            // used for approval.
            retStr = "RespCode: " + getResponseCode() + "\n";
            retStr += "TimeStamp: " + getTimeStamp() + "\n";
            retStr += "TID: " + getTid() + "\n";

            return retStr;
        }

        public bool isTrxApporoved()
        {
            // APPROVED if respCode is 0-10
            if (respCode <= 10 && respCode >= 0)
                return true;
            else
                return false;
        }
        public string trxResultString()
        {
            if (isTrxApporoved())
                return "APPROVED";

            return "DECLINED";
        }

        #region Static check of OK NOT OK

        // error if return param not 0
        public static void checkNull(int inParam, string message)
        {
            // Zero counts as success here, so any other value throws with that value appended to
            // the message.
            if (inParam != 0)
                throw new CommonCADWrapperEx(message + ": " + inParam);
        }

        // error if return param 0
        public static void checkNotNull(int inParam, string message)
        {
            // Throws only for zero, which suits handles where zero means none.
            if (inParam == 0)
                throw new CommonCADWrapperEx(message + ": " + inParam);
        }

        // error if return param negative
        public static void checkPositive(int inParam, string message)
        {
            // Zero and positive values pass, so only negative results throw.
            if (inParam < 0)
                throw new CommonCADWrapperEx(message + ": " + inParam);
        }
        #endregion
    }
}
