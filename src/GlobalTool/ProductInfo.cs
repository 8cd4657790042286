using System;
using System.IO;

namespace LANTANIA.GlobalTool.Product
{
    /// <summary>
    /// The product's facts. The maker's real addresses are not in the source: the example.com
    /// addresses below are placeholders.
    /// </summary>
    public static class ProductInfo
    {
        public static readonly string HelpFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MultiFC.chm");
        public const string HomePage = "https://www.example.com/multifc/";
        public const string BuyNowPage = "https://www.example.com/multifc/buy";
        public const string SupportEMail = "support@example.com";

        public static bool Registered { get; set; }
    }
}
