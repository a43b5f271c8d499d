// Plain stand-in for the payment terminal's native library (the card terminal and its driver cannot
// be had here). Parameter trees live in memory under int handles: CreatePrmTree gives a root, its
// input tree is root + 1 and its output tree root + 2. RunTransaction approves a purchase or refund
// of a positive amount (response code 0, timestamp, terminal id) and declines any other (code 13),
// sends the slip through the registered print callback, and keeps the approved transactions for
// sub totals and close totals (close totals starts a new batch).
using System;
using System.Collections.Generic;
using System.Text;

namespace PokladnaVzhled.CommonCadWrapper
{
    public enum GpeTrxClass
    {
        GPE_TRX_PURCHASE_CID,
        GPE_TRX_REFUND_CID,
        GPE_TRX_SUB_TOTALS,
        GPE_TRX_CLOSE_TOTALS
    }

    public enum GpeRootTags
    {
        RTAG_TS,
        RTAG_TID,
        RTAG_RESPCODE,
        RTAG_AMOUNT,
        RTAG_CASHBACK,
        RTAG_CURRENCY,
        RTAG_INVOICE,
        RTAG_DEBIT_CNT,
        RTAG_DEBIT_SUM,
        RTAG_CREDIT_CNT,
        RTAG_CREDIT_SUM,
        RTAG_CB_CNT,
        RTAG_CB_SUM
    }

    public static class GpePosLib
    {
        public delegate int pFcPrnCb(string text);
        public delegate int pFcDlgCb(string text);

        const string terminalId = "GPE00001";
        const int kodZamitnuto = 13;    // invalid amount

        static bool otevrena = false;
        static pFcPrnCb tiskarna = null;
        static Dictionary<int, Dictionary<GpeRootTags, string>> stromy = new Dictionary<int, Dictionary<GpeRootTags, string>>();
        static int posledniStrom = 0;

        // the terminal's batch of approved transactions
        static int debitCnt, creditCnt, cbCnt;
        static long debitSum, creditSum, cbSum;

        public static void OpenLibrary(string ini)
        {
            otevrena = true;
        }

        public static void CloseLibrary()
        {
            otevrena = false;
            tiskarna = null;
            stromy.Clear();
        }

        public static int GetVersion()
        {
            return 100;
        }

        public static int RegisterPrintCB(pFcPrnCb tisk)
        {
            tiskarna = tisk;
            return 0;
        }

        // The stand-in has no signature step, so the dialog callback is never called.
        public static int RegisterDialogCB(pFcDlgCb dialog)
        {
            return 0;
        }

        public static int CreatePrmTree(GpeTrxClass trx)
        {
            posledniStrom += 3;
            stromy[posledniStrom - 1] = new Dictionary<GpeRootTags, string>();
            stromy[posledniStrom] = new Dictionary<GpeRootTags, string>();
            return posledniStrom - 2;
        }

        public static int GetInputTree(int koren)
        {
            return stromy.ContainsKey(koren + 1) ? koren + 1 : 0;
        }

        public static int GetOutputTree(int koren)
        {
            return stromy.ContainsKey(koren + 2) ? koren + 2 : 0;
        }

        public static int SetStringTag(int strom, GpeRootTags tag, string hodnota)
        {
            if (!stromy.ContainsKey(strom))
                return -1;
            stromy[strom][tag] = hodnota;
            return 0;
        }

        public static int SetIntTag(int strom, GpeRootTags tag, int hodnota)
        {
            return SetStringTag(strom, tag, hodnota.ToString());
        }

        public static int GetStringTag(int strom, GpeRootTags tag, StringBuilder hodnota)
        {
            string s;
            if (!stromy.ContainsKey(strom) || !stromy[strom].TryGetValue(tag, out s))
                return -1;
            hodnota.Clear().Append(s);
            return 0;
        }

        public static int GetIntTag(int strom, GpeRootTags tag)
        {
            string s;
            if (!stromy.ContainsKey(strom) || !stromy[strom].TryGetValue(tag, out s))
                return -1;
            return int.Parse(s);
        }

        public static int RunTransaction(GpeTrxClass trx, int koren)
        {
            Dictionary<GpeRootTags, string> vstup, vystup;
            if (!otevrena || !stromy.TryGetValue(koren + 1, out vstup) || !stromy.TryGetValue(koren + 2, out vystup))
                return -1;

            DateTime cas = DateTime.Now;
            int kod = 0;
            if (trx == GpeTrxClass.GPE_TRX_PURCHASE_CID || trx == GpeTrxClass.GPE_TRX_REFUND_CID)
            {
                int castka = cislo(vstup, GpeRootTags.RTAG_AMOUNT);
                int cashBack = cislo(vstup, GpeRootTags.RTAG_CASHBACK);
                string mena, doklad;
                vstup.TryGetValue(GpeRootTags.RTAG_CURRENCY, out mena);
                vstup.TryGetValue(GpeRootTags.RTAG_INVOICE, out doklad);

                if (castka <= 0)
                    kod = kodZamitnuto;
                else if (trx == GpeTrxClass.GPE_TRX_PURCHASE_CID)
                {
                    debitCnt++;
                    debitSum += castka;
                    if (cashBack > 0)
                    {
                        cbCnt++;
                        cbSum += cashBack;
                    }
                }
                else
                {
                    creditCnt++;
                    creditSum += castka;
                }

                if (tiskarna != null)
                    tiskarna((trx == GpeTrxClass.GPE_TRX_PURCHASE_CID ? "PRODEJ" : "VRÁCENÍ") + "\n"
                        + "Terminál: " + terminalId + "\n"
                        + cas.ToString("dd.MM.yyyy HH:mm:ss") + "\n"
                        + "${SEPAR}\n"
                        + "Částka: " + (castka / 100m).ToString("0.00") + " " + (mena == "203" ? "CZK" : mena) + "\n"
                        + "Doklad: " + doklad + "\n"
                        + "${SEPAR}\n"
                        + (kod == 0 ? "SCHVÁLENO" : "ZAMÍTNUTO") + "\n"
                        + "${PAGE}\n");
            }
            else
            {
                vystup[GpeRootTags.RTAG_DEBIT_CNT] = debitCnt.ToString();
                vystup[GpeRootTags.RTAG_DEBIT_SUM] = debitSum.ToString();
                vystup[GpeRootTags.RTAG_CREDIT_CNT] = creditCnt.ToString();
                vystup[GpeRootTags.RTAG_CREDIT_SUM] = creditSum.ToString();
                vystup[GpeRootTags.RTAG_CB_CNT] = cbCnt.ToString();
                vystup[GpeRootTags.RTAG_CB_SUM] = cbSum.ToString();
                if (trx == GpeTrxClass.GPE_TRX_CLOSE_TOTALS)
                {
                    debitCnt = creditCnt = cbCnt = 0;
                    debitSum = creditSum = cbSum = 0;
                }
            }

            vystup[GpeRootTags.RTAG_RESPCODE] = kod.ToString();
            vystup[GpeRootTags.RTAG_TS] = cas.ToString("yyMMddHHmmss");
            vystup[GpeRootTags.RTAG_TID] = terminalId;
            return 0;
        }

        static int cislo(Dictionary<GpeRootTags, string> strom, GpeRootTags tag)
        {
            string s;
            return strom.TryGetValue(tag, out s) ? int.Parse(s) : 0;
        }
    }
}
