// Stand-in for the billing SDK's Java class paycom.paynovnew.PayCallNovOnline (not rebuilt): it prints each request and
// answers it unpaid, "0,payid,payStr", to the handle; only a test's own call makes it answer paid.
using System;
using android.app;
using com.unity3d.player;

namespace paycom.paynovnew
{
    public class PayCallNovOnline
    {
        private static string handleName;
        private static bool answerPaid;

        public static void onCreate(Activity activity)
        {
        }

        public static void setHandleName(string name)
        {
            handleName = name;
        }

        public static void doCharge(int payid)
        {
            doCharge(payid, "");
        }

        public static void doCharge(int payid, string payStr)
        {
            Console.WriteLine("[screen] purchase " + payid + " " + payStr + (answerPaid ? ": paid" : ": not paid"));
            UnityPlayer.UnitySendMessage(handleName, "handleResult", (answerPaid ? "1," : "0,") + payid + "," + payStr);
        }

        public static void setAnswerPaidForTests(bool paid)
        {
            answerPaid = paid;
        }
    }
}
