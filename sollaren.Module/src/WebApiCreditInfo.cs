/*
 * Credit costs for three paid actions (an AI command, an AI expense-file import and a mail),
 * carried inside WebApiUserInfo.CreditConsumptionInfo.
 */
namespace sollaren.Module
{
    public class WebApiCreditInfo
    {
        public int CreditCostsAiCommand { get; set; }
        public int CreditCostsAiImportExpenseFile { get; set; }
        public int CreditCostsMail { get; set; }
    }
}
